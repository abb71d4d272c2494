-- The sub-services of a service with their IP and OP fees (no insurance rate: 0).
CREATE PROCEDURE select_subServices_on_service(@pServiceName varchar(50)) AS
SELECT ss.ssId,ss.ssName,ISNULL(ss.ipFee,0) 'ipFee',ISNULL(ss.opFee,0) 'opFee','0' 'cAmountRate'
FROM subService ss JOIN services s ON ss.serviceId=s.serviceId WHERE s.serviceName=@pServiceName ORDER BY ss.ssId
GO
