CREATE TABLE WoMaterialRequestMaster(srcId int IDENTITY(1,1))
GO
