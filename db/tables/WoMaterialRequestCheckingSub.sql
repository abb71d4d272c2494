CREATE TABLE WoMaterialRequestCheckingSub(srcId int)
GO
