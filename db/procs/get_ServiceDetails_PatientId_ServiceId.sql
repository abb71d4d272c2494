CREATE PROCEDURE get_ServiceDetails_PatientId_ServiceId(@pSrId SMALLINT,@pDc TINYINT)
                                        AS SELECT ssName 'Sub Service',advise 'Advice',result 'Result',
                                                case when @pDc=2 then convert(varchar,CAST(Amount AS DECIMAL(12,2))) else convert(varchar,CAST(Amount AS DECIMAL(12,3))) end 'Fee'                                                 
                                        FROM servicesub sr 
                                                LEFT JOIN subService ss ON sr.ssId=ss.ssId
                                        WHERE sr.srId=@pSrId
GO
