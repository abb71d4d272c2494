CREATE PROCEDURE delete_NA_batch_where_valid_batch_exits_on_locationId(@pLocationId smallint) as delete from itemsBatchStock where locationId=@pLocationId and batchNo='NA' and prodId in (select prodId from itemsBatchStock where locationId=@pLocationId group by prodId having count(*)>1)
GO
