CREATE PROCEDURE delete_WoPurchaseRequestOverCheckingSub(@pSrcId int,@pLocationId smallint) AS
DELETE FROM WoPurchaseRequestOverCheckingSub WHERE locationId=@pLocationId AND srcId IN(SELECT srcId FROM WoPurchaseRequestMaster WHERE woSrcId=@pSrcId AND @pSrcId<>0)
GO
