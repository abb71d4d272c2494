-- Puts the raw materials of a saved trip back into stock before the trip is rewritten.
CREATE PROCEDURE update_stock_on_consumption_remove(@pSrcId int,@pLocationId smallint) AS
UPDATE ik SET ik.stockA=ik.stockA+pb.qty FROM itemsStock ik JOIN (SELECT prodId,sum(quantity) 'qty' FROM consumptionSub WHERE srcId=@pSrcId GROUP BY prodId)pb ON ik.prodId=pb.prodId AND ik.locationId=@pLocationId
UPDATE ik SET ik.stockA=ik.stockA+pb.qty FROM itemsBatchStock ik JOIN (SELECT prodId,batchId,sum(quantity) 'qty' FROM consumptionSub WHERE srcId=@pSrcId GROUP BY prodId,batchId)pb ON ik.batchId=pb.batchId AND ik.prodId=pb.prodId AND ik.locationId=@pLocationId
GO
