CREATE TABLE salaryInsuranceSub(srcId int)
GO
