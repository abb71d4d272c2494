CREATE TABLE EmployeeLoanOverCheckingSub(srcId int)
GO
