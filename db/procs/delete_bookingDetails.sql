-- A booking removed: its token, consultation, and its fee demand (of the given type) with the
-- collection, journal and source of that fee.
CREATE PROCEDURE delete_bookingDetails(@pTockenId int,@pTypeId smallint) AS
DECLARE @pDrId int,@pCrId int
SET @pDrId=(SELECT MAX(drId) FROM demandRegister WHERE refId=@pTockenId AND typeId=@pTypeId)
SET @pCrId=(SELECT MAX(crId) FROM collectionRegister WHERE drId=@pDrId)
IF @pCrId IS NOT NULL
BEGIN
DELETE FROM journal WHERE srcId=@pCrId
DELETE FROM collectionRegister WHERE crId=@pCrId
DELETE FROM sources WHERE srcId=@pCrId
END
DELETE FROM demandRegister WHERE drId=@pDrId
DELETE FROM consultRegister WHERE tockenId=@pTockenId
DELETE FROM tockenRegister WHERE tockenId=@pTockenId
GO
