CREATE TABLE employeeOsLeaveSub(
	leaveId int)
GO
