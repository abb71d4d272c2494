CREATE PROCEDURE get_next_wo_mrEntryNo_on_srcId_locationId(@pSrcId int,@pLocationId smallint) AS
SELECT ISNULL((SELECT COUNT(*) FROM WoPurchaseRequestMaster WHERE woSrcId=@pSrcId),0)+1
GO
