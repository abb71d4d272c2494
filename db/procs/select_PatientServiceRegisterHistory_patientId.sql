CREATE PROCEDURE select_PatientServiceRegisterHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT sr.srId 'primaryField','srId' 'FieldName',srDate 'Date',
                                                serviceName + ', Adviced by: ' + case when sr.doctorId>0 then e.employee else 'SELF' END
                                                + ', Advice: ' + case when advice is not null then advice else 'NA' END  'HISTORY'
                                        FROM serviceRegister sr 
                                                LEFT JOIN subservice ss ON sr.ssId=ss.ssId LEFT JOIN services s ON ss.serviceId=s.serviceId
                                                LEFT JOIN patients p ON p.patientId=sr.patientId LEFT JOIN employees e ON sr.doctorId=e.employeeId
                                        WHERE sr.patientId=@pPatientId AND srDate>@pFromDate ORDER BY srDate
GO
