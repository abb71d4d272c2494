CREATE PROCEDURE select_service_details_on_srId(@pSrId SMALLINT)
                                        AS SELECT s.serviceGroup,CAST(SUBSTRING(sr.entryNo,PATINDEX('%[0-9]%',sr.entryNo),10) AS INT) 'entryNo',sr.serviceId,s.serviceName
                                        FROM serviceRegister sr LEFT JOIN services s ON sr.serviceId=s.serviceId
                                        WHERE sr.srId=@pSrId
GO
