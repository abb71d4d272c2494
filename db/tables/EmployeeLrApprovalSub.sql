CREATE TABLE EmployeeLrApprovalSub(srcId int)
GO
