CREATE TABLE SalaryInsuranceMaster(srcId int IDENTITY(1,1))
GO
