-- The patient's current stay: its ipId (0 when none), IP# and the patient's id.
CREATE PROCEDURE get_ipId_ipNo_patientId_on_patientNo(@pPatientNo varchar(25)) AS
SELECT ISNULL(p.ipId,0) 'ipId',ISNULL(ir.ipNo,'') 'ipNo',p.patientId FROM patients p LEFT JOIN ipRegister ir ON p.ipId=ir.ipId WHERE p.patientNo=@pPatientNo
GO
