CREATE TABLE employeeDependentsSub(
	employeeId int)
GO
