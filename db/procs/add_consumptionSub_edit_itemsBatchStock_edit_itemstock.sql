-- A raw-material line of a production trip: the product by its group and item numbers; its
-- quantity (base units) leaves the location's stock and the batch's, as the transfer line does.
CREATE PROCEDURE add_consumptionSub_edit_itemsBatchStock_edit_itemstock(@pSrcId INT,@pItemId INT,@pIgId INT,@pQuantity FLOAT,@pRate FLOAT,@pSlNo SMALLINT,@pLocationId SMALLINT,@pBatchId INT,@pDuration FLOAT=0) AS
DECLARE @pProdId INT
SET @pProdId=(SELECT prodId FROM itemsMaster WHERE itemId=@pItemId AND igId=@pIgId)
INSERT INTO consumptionSub(srcId,prodId,quantity,rate,slNo,locationId,batchId,duration) VALUES(@pSrcId,@pProdId,@pQuantity,@pRate,@pSlNo,@pLocationId,@pBatchId,@pDuration)
UPDATE itemsStock SET stockA=stockA-@pQuantity WHERE prodId=@pProdId AND locationId=@pLocationId
UPDATE itemsBatchStock SET stockA=stockA-@pQuantity WHERE batchId=@pBatchId AND prodId=@pProdId AND locationId=@pLocationId
GO
