CREATE PROCEDURE select_ipNo_on_patientNo(@pPatientNo VARCHAR(25)) AS SELECT TOP 1 ir.ipId,ir.ipNo FROM ipRegister ir INNER JOIN patients p ON ir.patientId=p.patientId WHERE p.patientNo=@pPatientNo ORDER BY ir.admittedDate DESC,ir.ipId DESC
GO
