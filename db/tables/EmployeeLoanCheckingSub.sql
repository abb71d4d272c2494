CREATE TABLE EmployeeLoanCheckingSub(srcId int)
GO
