CREATE TABLE dutyRegister(
	employeeId int,
	dutyDate smalldatetime,
	dutyId int,
	dutyYfs float,
	lmyDateId smalldatetime,
	lmyUserId int,
	sessionId int,
	registerid int IDENTITY(1,1))
GO
