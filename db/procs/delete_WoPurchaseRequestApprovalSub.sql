CREATE PROCEDURE delete_WoPurchaseRequestApprovalSub(@pSrcId int,@pLocationId smallint) AS
DELETE FROM WoPurchaseRequestApprovalSub WHERE locationId=@pLocationId AND srcId IN(SELECT srcId FROM WoPurchaseRequestMaster WHERE woSrcId=@pSrcId AND @pSrcId<>0)
GO
