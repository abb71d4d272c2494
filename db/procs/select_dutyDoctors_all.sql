-- The doctors on duty on a date, in the named session (any session for none).
CREATE PROCEDURE select_dutyDoctors_all(@pDutyDate smalldatetime,@pSession varchar(50)) AS
SELECT DISTINCT e.employeeId,e.employee FROM dutyRegister d JOIN employees e ON d.employeeId=e.employeeId LEFT JOIN session s ON d.sessionId=s.sessionId WHERE d.dutyDate=@pDutyDate AND (s.session=@pSession OR ISNULL(@pSession,'') IN ('','-Select One-')) ORDER BY e.employee
GO
