CREATE PROCEDURE get_patient_serviceReport_patientNo(@pPatientNo VARCHAR(10),@pFromDate smalldatetime,@pToDate smalldatetime,@pDc tinyInt)
                                        AS SELECT  srDate 'Date',EntryNo 'Bill No',serviceName+'-'+ssName 'Particulars',employee 'Doctor',
                                                patientNo 'Patient No',Patient ,Advice,Result,sr.Remarks,
                                                case when @pDc=2 then convert(varchar,CAST(dr.Amount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.Amount AS DECIMAL(12,3))) end 'Fee',
                                                case when @pDc=2 then convert(varchar,CAST(dr.Discount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.Discount AS DECIMAL(12,3))) end 'Discount',
                                                case when @pDc=2 then convert(varchar,CAST(cr.amount AS DECIMAL(12,2))) else convert(varchar,CAST(cr.amount AS DECIMAL(12,3))) end 'Paid',
                                                case when @pDc=2 then convert(varchar,CAST(dr.cAmount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.cAmount AS DECIMAL(12,3))) end 'Insurance',
                                                pt.PatientType,collectionDate 'Coll.Date',usar 'User' FROM serviceRegister sr 
                                        LEFT JOIN employees ey ON sr.doctorId=ey.employeeId 
                                        LEFT JOIN subService ss ON sr.ssId=ss.ssId
                                        LEFT JOIN services se ON ss.serviceId=se.serviceId 
                                        LEFT JOIN demandRegister dr ON sr.drId=dr.drId
                                        LEFT JOIN patients pt ON sr.patientId=pt.patientId
                                        LEFT JOIN collectionRegister cr ON dr.crId=cr.crId 
                                        LEFT JOIN users ur ON sr.lmyuserId=ur.userId WHERE pt.patientNo=@pPatientNo AND srDate BETWEEN @pFromDate AND @pToDate 
                                        ORDER BY srDate,entryNo
GO
