-- A patient's charges from a date on, for the charges page: date, particulars, amount, discount,
-- insurance (cAmount), type and drId.
CREATE PROCEDURE get_Demand_Details_on_after_givenDate(@pPatientId int,@pDate smalldatetime) AS
SELECT CONVERT(varchar,d.demandDate,103) 'demandDate',d.particulars,ISNULL(d.amount,0) 'amount',ISNULL(d.discount,0) 'discount',ISNULL(d.cAmount,0) 'cAmount',d.typeId,d.drId FROM demandRegister d WHERE d.patientId=@pPatientId AND d.demandDate>=@pDate ORDER BY d.demandDate,d.drId
GO
