CREATE PROCEDURE delete_WoPurchaseRequestStoreApprovalSub(@pSrcId int,@pLocationId smallint) AS
DELETE FROM WoPurchaseRequestStoreApprovalSub WHERE locationId=@pLocationId AND srcId IN(SELECT srcId FROM WoPurchaseRequestMaster WHERE woSrcId=@pSrcId AND @pSrcId<>0)
GO
