CREATE TABLE EmployeeQbPassingSub(srcId int)
GO
