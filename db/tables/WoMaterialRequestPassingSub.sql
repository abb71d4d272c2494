CREATE TABLE WoMaterialRequestPassingSub(srcId int)
GO
