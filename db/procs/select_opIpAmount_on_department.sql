-- PerformanceEvaluation: the revenue of a department (the doctors of that category) from consultation fees (demand type 2 on the token, tockenRegister) and room visits
-- (demand type 6) of the patients under the doctor together, month by month from
-- @pFromDate to @pToDate (S#, Month, Amount).
CREATE PROCEDURE select_opIpAmount_on_department(@pCategory varchar(100),@pFromDate smalldatetime,@pToDate smalldatetime) AS
SELECT 0 'S#',RIGHT(CONVERT(varchar,MIN(x.demandDate),106),8) 'Month',SUM(x.Amount) 'Amount' FROM (SELECT t.doctorId,r.demandDate,r.Amount FROM tockenRegister t JOIN demandRegister r ON r.refId=t.tockenId AND r.typeId=2 UNION ALL SELECT p.doctorId,r.demandDate,r.Amount FROM patients p JOIN demandRegister r ON r.patientId=p.patientId AND r.typeId=6) x WHERE x.doctorId IN (SELECT doctorId FROM doctors WHERE categoryId=(SELECT categoryId FROM categories WHERE category=@pCategory)) AND x.demandDate BETWEEN @pFromDate AND @pToDate GROUP BY YEAR(x.demandDate),MONTH(x.demandDate) ORDER BY YEAR(x.demandDate),MONTH(x.demandDate)
GO
