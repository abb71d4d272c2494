CREATE TABLE WoMaterialRequestStoreApprovalSub(srcId int)
GO
