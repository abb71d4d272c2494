CREATE TABLE signatureSub(
	employeeId int)
GO
