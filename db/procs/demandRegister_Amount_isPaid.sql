-- The demand of a type and reference (a lab bill, a check-up bill, a patient's old balance):
-- its amount, discount, insurance cover and rate, what has been collected against it and the
-- date of the last collection (the demand's date when nothing is collected).
CREATE PROCEDURE demandRegister_Amount_isPaid(@pRefId int,@pTypeId int) AS
SELECT d.drId,ISNULL(d.amount,0) 'amount',ISNULL(d.discount,0) 'discount',ISNULL(d.cAmount,0) 'camount',ISNULL(d.camountRate,'0') 'cAmountRate',
 ISNULL((SELECT SUM(c.amount) FROM collectionRegister c WHERE c.drId=d.drId),0) 'paid',
 CONVERT(varchar,ISNULL((SELECT MAX(c.collectionDate) FROM collectionRegister c WHERE c.drId=d.drId),d.demandDate),103) 'collectionDate'
FROM demandRegister d WHERE d.refId=@pRefId AND d.typeId=@pTypeId
GO
