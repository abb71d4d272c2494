-- A patient's demands from a date on, one line a demand type (a type's charges as one entry), and
-- after them what was collected, one line a collection type (particulars '*Paid', the '*' that
-- the screens read as money paid), in the columns of the detail list: S#, date, particulars,
-- amount, discount, insurance, balance, drId and typeId, rounded to @pDc decimals.
CREATE PROCEDURE get_demand_Collection_Summary_on_after_givenDate(@pPatientId int,@pCutOffDate smalldatetime,@pDc tinyint=2) AS
SELECT 0 'S#','' 'Date',x.particulars 'Particulars',ROUND(x.amount,@pDc) 'Amount',ROUND(x.discount,@pDc) 'Discount',ROUND(x.insurance,@pDc) 'Insurance',
 ROUND(x.balance,@pDc) 'Balance',0 'drId',x.typeId
FROM (SELECT MIN(d.particulars) 'particulars',SUM(ISNULL(d.amount,0)) 'amount',SUM(ISNULL(d.discount,0)) 'discount',SUM(ISNULL(d.cAmount,0)) 'insurance',
 SUM(ISNULL(d.amount,0)-ISNULL(d.discount,0)-ISNULL(d.cAmount,0)-ISNULL((SELECT SUM(c.amount) FROM collectionRegister c WHERE c.drId=d.drId),0)) 'balance',d.typeId,0 'paid'
 FROM demandRegister d WHERE d.patientId=@pPatientId AND d.demandDate>=@pCutOffDate GROUP BY d.typeId
 UNION ALL
 SELECT '*Paid',SUM(ISNULL(c.amount,0)),SUM(ISNULL(c.discount,0)),0,0,c.typeId,1
 FROM collectionRegister c WHERE c.patientId=@pPatientId AND c.collectionDate>=@pCutOffDate GROUP BY c.typeId) x
ORDER BY x.paid,x.typeId
GO
