-- A patient's demands and collections from a date on, for the cash counter: S#, date, particulars,
-- amount, discount, insurance, balance (of a demand: its amount less discount, insurance and what
-- was collected against it), the date in full (which the payment report prints) and drId, rounded
-- to @pDc decimals. A collection's particulars carry a '*', which the screens read as money paid.
CREATE PROCEDURE get_demand_Collection_Details_on_after_givenDate(@pPatientId int,@pCutOffDate smalldatetime,@pDc tinyint=2) AS
SELECT 0 'S#',CONVERT(varchar,x.fdate,103) 'Date',x.particulars 'Particulars',ROUND(x.amount,@pDc) 'Amount',ROUND(x.discount,@pDc) 'Discount',ROUND(x.insurance,@pDc) 'Insurance',
 ROUND(x.balance,@pDc) 'Balance',CONVERT(varchar,x.fdate,120) 'fDate',x.drId
FROM (SELECT d.demandDate 'fdate',d.particulars,ISNULL(d.amount,0) 'amount',ISNULL(d.discount,0) 'discount',ISNULL(d.cAmount,0) 'insurance',
 ISNULL(d.amount,0)-ISNULL(d.discount,0)-ISNULL(d.cAmount,0)-ISNULL((SELECT SUM(c.amount) FROM collectionRegister c WHERE c.drId=d.drId),0) 'balance',d.drId,0 'paid',d.drId 'id'
 FROM demandRegister d WHERE d.patientId=@pPatientId AND d.demandDate>=@pCutOffDate
 UNION ALL
 SELECT c.collectionDate,'*' + ISNULL(c.particulars,''),ISNULL(c.amount,0),ISNULL(c.discount,0),0,0,0,1,c.crId
 FROM collectionRegister c WHERE c.patientId=@pPatientId AND c.collectionDate>=@pCutOffDate) x
ORDER BY x.fdate,x.paid,x.id
GO
