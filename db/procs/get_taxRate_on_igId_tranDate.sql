CREATE PROCEDURE get_taxRate_on_igId_tranDate(@pIgId int,@pItemId int,@pTranDate smalldatetime) AS
SELECT ISNULL((SELECT TOP 1 s.salesTax FROM schedulesWef w JOIN schedules s ON w.scheduleId=s.scheduleId WHERE w.igId=@pIgId AND w.wef<=@pTranDate ORDER BY w.wef DESC),0)
GO
