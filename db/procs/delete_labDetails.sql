-- A lab bill removed (Lab Billing's Remove): its test lines, its fee demand of the type given, the
-- collections against that demand with their sources and journal entries, and the bill itself.
CREATE PROCEDURE delete_labDetails(@pLabId int,@pTypeId smallint) AS
DELETE FROM journal WHERE srcId IN (SELECT cr.crId FROM collectionRegister cr JOIN demandRegister dr ON cr.drId=dr.drId WHERE dr.typeId=@pTypeId AND dr.refId=@pLabId)
DELETE FROM sources WHERE srcId IN (SELECT cr.crId FROM collectionRegister cr JOIN demandRegister dr ON cr.drId=dr.drId WHERE dr.typeId=@pTypeId AND dr.refId=@pLabId)
DELETE FROM collectionRegister WHERE drId IN (SELECT drId FROM demandRegister WHERE typeId=@pTypeId AND refId=@pLabId)
DELETE FROM demandRegister WHERE typeId=@pTypeId AND refId=@pLabId
DELETE FROM labSub WHERE labId=@pLabId
DELETE FROM labMaster WHERE labId=@pLabId
GO
