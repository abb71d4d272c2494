-- The finished product of a trip: it enters the location's stock and its batch (a new batch
-- when the batch id is 0), as a receipt line does.
CREATE PROCEDURE add_finishedProductsSub_add_edit_itemsBatchStock_add_edit_itemstock(@pSrcId INT,@pItemId INT,@pIgId INT,@pQuantity FLOAT,@pRate FLOAT,@pSlNo SMALLINT,@pLocationId SMALLINT,@pBatchId INT,@pBatchNo VARCHAR(20),@pExpiryDate SMALLDATETIME) AS
DECLARE @pProdId INT
SET @pProdId=(SELECT prodId FROM itemsMaster WHERE itemId=@pItemId AND igId=@pIgId)
IF @pBatchId=0
BEGIN
 INSERT INTO itemsBatchStock(prodId,locationId,stockA,batchNo,expiryDate,mrp,sp1,makerId,discountR,discountW,origin,srcId) VALUES(@pProdId,@pLocationId,@pQuantity,@pBatchNo,@pExpiryDate,0,0,0,0,0,'F',@pSrcId)
 SET @pBatchId=(SELECT max(batchId) FROM itemsBatchStock)
END
ELSE
 UPDATE itemsBatchStock SET stockA=stockA+@pQuantity WHERE batchId=@pBatchId AND prodId=@pProdId AND locationId=@pLocationId
UPDATE itemsStock SET stockA=stockA+@pQuantity WHERE prodId=@pProdId AND locationId=@pLocationId
INSERT INTO finishedProductsSub(srcId,prodId,quantity,rate,slNo,locationId,batchId) VALUES(@pSrcId,@pProdId,@pQuantity,@pRate,@pSlNo,@pLocationId,@pBatchId)
GO
