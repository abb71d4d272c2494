CREATE TABLE EmployeeLoanPassingSub(srcId int)
GO
