CREATE TABLE empQuitBenefitsMaster(srcId int IDENTITY(1,1))
GO
