CREATE PROCEDURE update_wo_mrEntryNo_on_srcId_locationId(@pSrcId int,@pLocationId smallint) AS
UPDATE workOrders SET mrEntryNo=(SELECT COUNT(*) FROM WoPurchaseRequestMaster WHERE woSrcId=@pSrcId) WHERE srcId=@pSrcId
GO
