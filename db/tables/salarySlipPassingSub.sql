CREATE TABLE salarySlipPassingSub(srcId int)
GO
