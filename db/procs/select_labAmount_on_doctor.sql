-- PerformanceEvaluation: the revenue of a doctor (an employee; doctorId is the employeeId) from laboratory tests (labMaster, through its demand), month by month from
-- @pFromDate to @pToDate (S#, Month, Amount).
CREATE PROCEDURE select_labAmount_on_doctor(@pDoctor varchar(100),@pFromDate smalldatetime,@pToDate smalldatetime) AS
SELECT 0 'S#',RIGHT(CONVERT(varchar,MIN(x.demandDate),106),8) 'Month',SUM(x.Amount) 'Amount' FROM (SELECT l.doctorId,r.demandDate,r.Amount FROM labMaster l JOIN demandRegister r ON l.drId=r.drId) x WHERE x.doctorId=(SELECT employeeId FROM employees WHERE employee=@pDoctor) AND x.demandDate BETWEEN @pFromDate AND @pToDate GROUP BY YEAR(x.demandDate),MONTH(x.demandDate) ORDER BY YEAR(x.demandDate),MONTH(x.demandDate)
GO
