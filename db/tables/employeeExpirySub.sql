CREATE TABLE employeeExpirySub(
	employeeId int)
GO
