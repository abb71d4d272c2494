-- A patient's demands from a date on, for the cash counter: S#, date, particulars, amount,
-- discount, insurance, balance (amount less discount, insurance and what was collected against
-- it), the date in full (which the payment report prints) and drId, rounded to @pDc decimals.
CREATE PROCEDURE get_demand_Collection_Details_on_after_givenDate(@pPatientId int,@pCutOffDate smalldatetime,@pDc tinyint=2) AS
SELECT 0 'S#',CONVERT(varchar,d.demandDate,103) 'Date',d.particulars 'Particulars',
 ROUND(ISNULL(d.amount,0),@pDc) 'Amount',ROUND(ISNULL(d.discount,0),@pDc) 'Discount',ROUND(ISNULL(d.cAmount,0),@pDc) 'Insurance',
 ROUND(ISNULL(d.amount,0)-ISNULL(d.discount,0)-ISNULL(d.cAmount,0)-ISNULL((SELECT SUM(c.amount) FROM collectionRegister c WHERE c.drId=d.drId),0),@pDc) 'Balance',
 CONVERT(varchar,d.demandDate,120) 'fDate',d.drId
FROM demandRegister d WHERE d.patientId=@pPatientId AND d.demandDate>=@pCutOffDate
ORDER BY d.demandDate,d.drId
GO
