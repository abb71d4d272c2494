-- The patients whose stay is open, for a doctor's or nurse's list: serial, patient id, stay,
-- patient#, IP#, name, Y when the patient is on the employee's list (else N), admission date.
CREATE PROCEDURE get_ipPatients_on_employeeId_all_for_list_creation(@pEmployeeId smallint) AS
SELECT 0 'S#',p.patientId,ir.ipId,p.patientNo,ir.ipNo,p.patient 'Name',CASE WHEN EXISTS(SELECT 1 FROM ipPatientVsEmployees pe WHERE pe.patientId=p.patientId AND pe.employeeId=@pEmployeeId) THEN 'Y' ELSE 'N' END 'Y/N',CONVERT(varchar,ir.admittedDate,103) 'Admitted'
FROM patients p JOIN ipRegister ir ON p.ipId=ir.ipId
WHERE ISNULL(ir.statusId,0)<>49 ORDER BY p.patient
GO
