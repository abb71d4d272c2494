CREATE PROCEDURE delete_BatchDetails_on_BatchId(@pBatchId int,@pLocationId smallint=1) AS DELETE FROM itemsBatchStock WHERE batchId=@pBatchId
GO
