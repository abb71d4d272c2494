CREATE PROCEDURE get_serviceRegister_serviceName_EntryNo(@pServiceName VARCHAR(50),@pEntryNo VARCHAR(20),@pDc tinyint)
                                AS BEGIN SELECT sr.srId,employee ,advice 'Advice',result 'Result',sr.remarks 'Remarks',
                                 sr.patientType,sr.drId,dr.crId,
                                case when @pDc=2 then convert(varchar,CAST(dr.amount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.amount AS DECIMAL(12,3))) end 'Fee',
                                case when @pDc=2 then convert(varchar,CAST(dr.discount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.discount AS DECIMAL(12,3))) end 'Discount',
                                case when @pDc=2 then convert(varchar,CAST(cr.amount AS DECIMAL(12,2))) else convert(varchar,CAST(cr.amount AS DECIMAL(12,3))) end 'Paid',
                                case when @pDc=2 then convert(varchar,CAST(dr.camount AS DECIMAL(12,2))) else convert(varchar,CAST(dr.camount AS DECIMAL(12,3))) end 'cAmount',
                                cr.collectionDate,dr.coverage,srDate ,srTime ,sr.drId 'drId',dr.crId 'crId', entryNo,sr.PatientType,
                                collectionDate,dr.coverage,pt.patientNo FROM serviceRegister sr
                                INNER JOIN services se ON se.serviceId=sr.serviceId
                                    LEFT JOIN employees e ON sr.doctorId=e.employeeId
                                    LEFT JOIN demandRegister dr ON sr.drId=dr.drId
                                    LEFT JOIN collectionRegister cr ON dr.crId=cr.crId
                                    LEFT JOIN patients pt ON pt.patientId=sr.patientId
                                WHERE serviceName=@pServiceName AND sr.EntryNo=@pEntryNo 
                                END
GO
