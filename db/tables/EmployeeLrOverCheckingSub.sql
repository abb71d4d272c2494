CREATE TABLE EmployeeLrOverCheckingSub(srcId int)
GO
