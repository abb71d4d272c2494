CREATE PROCEDURE select_PatientLabTestHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT lm.labId 'primaryField','labId' 'FieldName',sampleDate 'Date', 'Laboratory, Adviced by: ' 
                                                + case when lm.doctorId>0 then e.employee else 'SELF' END + ', Bill No: ' + lm.entryNo    
                                                + ', Result Date: ' + CONVERT(VARCHAR,resultDate,103) + ', Remarks: '+lm.remarks
                                                +' Insurance: ' + CONVERT(VARCHAR,CAST(dr.cAmount AS DECIMAL(12,3)))
                                                +' Amount: ' + CONVERT(VARCHAR,CAST(dr.amount AS DECIMAL(12,3))) 'History' 
                                        FROM labMaster lm 
                                                LEFT JOIN patients p ON p.patientId=lm.patientId
                                                LEFT JOIN employees e ON lm.doctorId=e.employeeId LEFT JOIN demandRegister dr ON lm.drId=dr.drId
                                        WHERE lm.patientId=@pPatientId AND sampleDate>@pFromDate
GO
