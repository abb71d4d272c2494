CREATE TABLE passportSub(
	employeeId int)
GO
