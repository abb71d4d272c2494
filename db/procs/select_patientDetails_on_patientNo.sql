-- The patient with his current stay (patients.ipId) and status.
CREATE PROCEDURE select_patientDetails_on_patientNo(@pPatientNo VARCHAR(25)) AS SELECT p.patientId,p.patientNo,p.patient,p.sex,CONVERT(VARCHAR,DATEDIFF(year,p.dob,GETDATE())) 'age',ISNULL(p.weight,0) 'weight',ISNULL(p.phoneNo,'NA') 'phoneNo',ISNULL(p.mobileNo,'NA') 'mobileNo',p.statusId,ps.fstatus,ISNULL(p.ipId,0) 'ipId',ir.ipNo FROM patients p LEFT JOIN ipRegister ir ON p.ipId=ir.ipId LEFT JOIN patientStatus ps ON p.statusId=ps.statusId WHERE p.patientNo=@pPatientNo
GO
