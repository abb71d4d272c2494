CREATE PROCEDURE delete_pOrderDetails_on_delete(@pSrcId int) AS
DELETE FROM pOrderSub WHERE srcId=@pSrcId
DELETE FROM pOrderSub2 WHERE srcId=@pSrcId
DELETE FROM pOrderMaster WHERE srcId=@pSrcId
GO
