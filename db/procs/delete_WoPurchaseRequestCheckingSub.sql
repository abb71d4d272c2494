CREATE PROCEDURE delete_WoPurchaseRequestCheckingSub(@pSrcId int,@pLocationId smallint) AS
DELETE FROM WoPurchaseRequestCheckingSub WHERE locationId=@pLocationId AND srcId IN(SELECT srcId FROM WoPurchaseRequestMaster WHERE woSrcId=@pSrcId AND @pSrcId<>0)
GO
