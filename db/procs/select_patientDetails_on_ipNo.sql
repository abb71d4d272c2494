CREATE PROCEDURE select_patientDetails_on_ipNo(@pIpNo VARCHAR(25)) AS SELECT p.patientId,p.patientNo,p.patient,p.sex,CONVERT(VARCHAR,DATEDIFF(year,p.dob,GETDATE())) 'age',ISNULL(p.weight,0) 'weight',ISNULL(p.phoneNo,'NA') 'phoneNo',ISNULL(p.mobileNo,'NA') 'mobileNo',p.statusId,ir.ipId,ir.ipNo FROM ipRegister ir INNER JOIN patients p ON ir.patientId=p.patientId WHERE ir.ipNo=@pIpNo
GO
