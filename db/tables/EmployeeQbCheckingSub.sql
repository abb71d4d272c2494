CREATE TABLE EmployeeQbCheckingSub(srcId int)
GO
