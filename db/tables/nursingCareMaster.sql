CREATE TABLE nursingCareMaster(
	ncId int IDENTITY(1,1),
	patientId int,
	ipId int,
	fdate smalldatetime,
	employeeId int,
	remarks varchar(200),
	dutyCaption varchar(50),
	lmyUserId int,
	lmyDateId int)
GO
