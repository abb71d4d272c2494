CREATE PROCEDURE get_woJobRefNos_on_woSrcId_locationId(@pSrcId int,@pLocationId smallint) AS
SELECT entryNo FROM woJobMaster WHERE wosrcId=@pSrcId AND locationId=@pLocationId ORDER BY srcId
GO
