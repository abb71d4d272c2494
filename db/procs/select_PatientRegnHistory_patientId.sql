CREATE PROCEDURE select_PatientRegnHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT p.patientId 'primaryField','patientId' 'FieldName',regDate 'Date','Regd, ' + e.employee + ' - Category: ' 
                                                + case when p.categoryId>0 then ct.category else 'NA' end + ' Remarks: ' + p.remarks 'History'	
                                        FROM patients p LEFT JOIN employees e ON p.doctorId=e.employeeId
                                                LEFT JOIN cases cs ON p.caseId=cs.caseId LEFT JOIN categories ct ON p.categoryId=ct.categoryId
                                        WHERE p.patientId=@pPatientId AND regDate>=@pFromDate
GO
