CREATE PROCEDURE add_wo_PurchaseRequest_sub(@pSrcId int,@pLocationId smallint,@pItemId int,@pIgId int,@pQuantity float,@pRate float,@pSlNo smallint,@pBatchId int,@pDuration float) AS
INSERT INTO woPurchaseRequestSub(srcId,locationId,prodId,quantity,rate,slNo,batchId,duration) SELECT @pSrcId,@pLocationId,prodId,@pQuantity,@pRate,@pSlNo,@pBatchId,@pDuration FROM itemsMaster WHERE itemId=@pItemId AND igId=@pIgId
GO
