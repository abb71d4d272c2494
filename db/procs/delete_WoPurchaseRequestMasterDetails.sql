CREATE PROCEDURE delete_WoPurchaseRequestMasterDetails(@pSrcId int,@pLocationId smallint) AS
DELETE FROM woPurchaseRequestSub WHERE srcId IN(SELECT srcId FROM WoPurchaseRequestMaster WHERE woSrcId=@pSrcId AND @pSrcId<>0)
DELETE FROM WoPurchaseRequestMaster WHERE woSrcId=@pSrcId AND @pSrcId<>0
GO
