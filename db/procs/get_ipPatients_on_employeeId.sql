-- The stays still open of the patients given to a doctor or nurse: serial, whether a discharge
-- summary exists, patient id, admission date, patient#, IP#, name.
CREATE PROCEDURE get_ipPatients_on_employeeId(@pEmployeeId smallint) AS
SELECT 0 'S#',(SELECT COUNT(*) FROM dischargeRegister d WHERE d.ipId=ir.ipId) 'discRecord',p.patientId,CONVERT(varchar,ir.admittedDate,103) 'Admitted',p.patientNo,ir.ipNo,p.patient
FROM ipPatientVsEmployees pe JOIN patients p ON pe.patientId=p.patientId JOIN ipRegister ir ON p.ipId=ir.ipId
WHERE pe.employeeId=@pEmployeeId AND ISNULL(ir.statusId,0)<>49 ORDER BY p.patient
GO
