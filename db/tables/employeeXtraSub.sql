CREATE TABLE employeeXtraSub(
	employeeId int)
GO
