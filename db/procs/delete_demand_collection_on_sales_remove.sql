-- A removed bill's charges (demandRegister rows of type @pTypeId whose refId is its srcId, as the bill's save adds them) and the collections against them.
CREATE PROCEDURE delete_demand_collection_on_sales_remove(@pSrcId int,@pTypeId char(1)) AS
DELETE FROM collectionRegister WHERE drId IN(SELECT drId FROM demandRegister WHERE refId=@pSrcId AND typeId=@pTypeId)
DELETE FROM demandRegister WHERE refId=@pSrcId AND typeId=@pTypeId
GO
