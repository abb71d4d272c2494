CREATE TABLE EmployeeQbApprovalSub(srcId int)
GO
