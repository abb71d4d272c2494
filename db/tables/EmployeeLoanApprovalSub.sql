CREATE TABLE EmployeeLoanApprovalSub(srcId int)
GO
