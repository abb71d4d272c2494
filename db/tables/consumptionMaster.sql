CREATE TABLE consumptionMaster(
	entryNo VARCHAR(15),
	employeeId smallint,
	fdate smalldatetime,
	srcId int IDENTITY(1,1),
	account tinyint,
	amount FLOAT,
	lmyUserId smallint,
	lmydateId int,
	locationId SMALLINT,
	remarks varchar(200),
	remoteSrcId int)
GO
