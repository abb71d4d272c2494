CREATE TABLE employeeIqamaSub(
	employeeId int)
GO
