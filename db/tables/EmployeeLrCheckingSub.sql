CREATE TABLE EmployeeLrCheckingSub(srcId int)
GO
