-- PerformanceEvaluation: the revenue of a doctor (an employee; doctorId is the employeeId) from services (serviceRegister, through its demand), month by month from
-- @pFromDate to @pToDate (S#, Month, Amount).
CREATE PROCEDURE select_serviceAmount_on_doctor(@pDoctor varchar(100),@pFromDate smalldatetime,@pToDate smalldatetime) AS
SELECT 0 'S#',RIGHT(CONVERT(varchar,MIN(x.demandDate),106),8) 'Month',SUM(x.Amount) 'Amount' FROM (SELECT s.doctorId,r.demandDate,r.Amount FROM serviceRegister s JOIN demandRegister r ON s.drId=r.drId) x WHERE x.doctorId=(SELECT employeeId FROM employees WHERE employee=@pDoctor) AND x.demandDate BETWEEN @pFromDate AND @pToDate GROUP BY YEAR(x.demandDate),MONTH(x.demandDate) ORDER BY YEAR(x.demandDate),MONTH(x.demandDate)
GO
