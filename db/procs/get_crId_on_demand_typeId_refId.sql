-- The collection against the demand of a type for a reference (0 for none).
CREATE PROCEDURE get_crId_on_demand_typeId_refId(@pTypeId smallint,@pRefId int) AS
SELECT ISNULL(MAX(cr.crId),0) FROM demandRegister dr JOIN collectionRegister cr ON dr.drId=cr.drId WHERE dr.typeId=@pTypeId AND dr.refId=@pRefId
GO
