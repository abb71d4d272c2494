-- The raw-material lines of a trip in the order they were saved: the run screen matches them
-- by igId and itemId, the register lists them by position (S#, srcId, Code, Qty, Unit ... item
-- at 8), rates and amounts with @pDc decimals.
CREATE PROCEDURE select_consumptionSubDetails_on_srcId_locationId(@pSrcId int,@pLocationId smallint,@pDc tinyint=2) AS
SELECT cs.slNo 'S#',cs.srcId,ig.igCode+convert(varchar,im.itemId) 'Code',cs.quantity,u.unit,im.itemId,im.igId,im.prodId,im.item,
 CASE WHEN @pDc=2 THEN convert(varchar,cast(cs.rate AS decimal(12,2))) ELSE convert(varchar,cast(cs.rate AS decimal(12,3))) END 'rate',
 CASE WHEN @pDc=2 THEN convert(varchar,cast(cs.rate*cs.quantity AS decimal(12,2))) ELSE convert(varchar,cast(cs.rate*cs.quantity AS decimal(12,3))) END 'amount',
 cs.batchId,cs.locationId,im.ruRatio,cs.duration,im.pr,im.prA,im.prLc,ik.stockA
FROM consumptionSub cs JOIN itemsMaster im ON cs.prodId=im.prodId JOIN itemsGroup ig ON im.igId=ig.igId LEFT JOIN units u ON im.unitId=u.unitId
LEFT JOIN itemsStock ik ON cs.prodId=ik.prodId AND ik.locationId=@pLocationId
WHERE cs.srcId=@pSrcId AND cs.locationId=@pLocationId ORDER BY cs.slNo
GO
