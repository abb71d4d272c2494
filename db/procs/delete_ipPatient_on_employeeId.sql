-- The employee's patients whose stay is open, before his list is written afresh (those of
-- closed stays stay his).
CREATE PROCEDURE delete_ipPatient_on_employeeId(@pEmployeeId smallint) AS
DELETE FROM ipPatientVsEmployees WHERE employeeId=@pEmployeeId AND patientId IN(SELECT p.patientId FROM patients p JOIN ipRegister ir ON p.ipId=ir.ipId WHERE ISNULL(ir.statusId,0)<>49)
GO
