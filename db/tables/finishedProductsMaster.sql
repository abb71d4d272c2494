CREATE TABLE finishedProductsMaster(
	srcId int IDENTITY(1,1),
	account tinyint,
	amount FLOAT,
	employeeId smallint,
	entryNo VARCHAR(15),
	fdate smalldatetime,
	lmyDateId int,
	lmyUserId SMALLINT,
	locationId SMALLINT,
	remarks varchar(200))
GO
