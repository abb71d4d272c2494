CREATE TABLE employeeEducationSub(
	employeeId int)
GO
