-- InsPolicyRates: the services open to insurance (insuranceServices rows of typeId 1) with the
-- rate and percent flag that policy @pPmId gives each (0 and 'N' where it gives none); with
-- @pNonZeroUp 'Y' only the rated ones.
CREATE PROCEDURE select_services_insuranceServices(@pPmId smallint,@pNonZeroUp char(1)='N') AS
SELECT 0 'S#',i.ssId 'insId',s.serviceName 'Service',ISNULL(p.rate,0) 'Rate',ISNULL(p.isRate,'N') 'Rate in %' FROM insuranceServices i JOIN services s ON i.serviceId=s.serviceId LEFT JOIN policySub p ON p.insId=i.ssId AND p.pmId=@pPmId WHERE i.typeId=1 AND (@pNonZeroUp<>'Y' OR ISNULL(p.rate,0)>0) ORDER BY s.serviceName
GO
