CREATE PROCEDURE get_woPurchaseRequestRefNos_on_woSrcId_locationId_type(@pSrcId int,@pLocationId smallint,@pInternal char(1)='Y') AS
SELECT entryNo FROM WoPurchaseRequestMaster WHERE woSrcId=@pSrcId AND locationId=@pLocationId ORDER BY srcId
GO
