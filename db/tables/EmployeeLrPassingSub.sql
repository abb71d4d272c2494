CREATE TABLE EmployeeLrPassingSub(srcId int)
GO
