CREATE TABLE WoMaterialRequestOverCheckingSub(srcId int)
GO
