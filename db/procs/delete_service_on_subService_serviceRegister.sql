CREATE PROCEDURE delete_service_on_subService_serviceRegister (@pServiceId SMALLINT)
                                    AS 
                                    IF (select COUNT(*) FROM serviceRegister sr LEFT JOIN subService sb ON sr.serviceId=sb.serviceId WHERE sb.serviceId=@pServiceId)=0
                                    BEGIN 
                                        IF(select count(*) from subService where serviceId=@pServiceId)<2
                                        BEGIN
                                            DELETE FROM services WHERE serviceId=@pServiceId 
                                            DELETE FROM subservice WHERE serviceId=@pServiceId
                                            DELETE FROM insuranceServices WHERE serviceId=@pServiceId and typeId=1
                                            select 'Y' 
                                        END 
                                    END 
                                    ELSE 
                                    BEGIN 
                                        select 'N' 
                                        END
GO
