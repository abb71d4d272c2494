-- A patient's demands from a date on, one line a demand type (a type's charges as one entry), in
-- the columns of the detail list: S#, date, particulars, amount, discount, insurance, balance,
-- drId and typeId, rounded to @pDc decimals.
CREATE PROCEDURE get_demand_Collection_Summary_on_after_givenDate(@pPatientId int,@pCutOffDate smalldatetime,@pDc tinyint=2) AS
SELECT 0 'S#','' 'Date',MIN(d.particulars) 'Particulars',
 ROUND(SUM(ISNULL(d.amount,0)),@pDc) 'Amount',ROUND(SUM(ISNULL(d.discount,0)),@pDc) 'Discount',ROUND(SUM(ISNULL(d.cAmount,0)),@pDc) 'Insurance',
 ROUND(SUM(ISNULL(d.amount,0)-ISNULL(d.discount,0)-ISNULL(d.cAmount,0)-ISNULL((SELECT SUM(c.amount) FROM collectionRegister c WHERE c.drId=d.drId),0)),@pDc) 'Balance',
 0 'drId',d.typeId
FROM demandRegister d WHERE d.patientId=@pPatientId AND d.demandDate>=@pCutOffDate
GROUP BY d.typeId ORDER BY d.typeId
GO
