CREATE TABLE employeesVsDutySessions(
	employeeId int,
	sessionId int)
GO
