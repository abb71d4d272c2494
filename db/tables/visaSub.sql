CREATE TABLE visaSub(
	employeeId int)
GO
