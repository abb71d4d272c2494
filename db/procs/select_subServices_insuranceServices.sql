-- InsPolicyRates: as select_services_insuranceServices, with the sub-services (typeId 2) after
-- their services.
CREATE PROCEDURE select_subServices_insuranceServices(@pPmId smallint,@pNonZeroUp char(1)='N') AS
SELECT 0 'S#',i.ssId 'insId',s.serviceName 'Service',ISNULL(p.rate,0) 'Rate',ISNULL(p.isRate,'N') 'Rate in %' FROM insuranceServices i JOIN services s ON i.serviceId=s.serviceId LEFT JOIN policySub p ON p.insId=i.ssId AND p.pmId=@pPmId WHERE i.typeId=1 AND (@pNonZeroUp<>'Y' OR ISNULL(p.rate,0)>0)
UNION ALL
SELECT 0 'S#',i.ssId 'insId',s.serviceName+' - '+b.ssName 'Service',ISNULL(p.rate,0) 'Rate',ISNULL(p.isRate,'N') 'Rate in %' FROM insuranceServices i JOIN subService b ON i.serviceId=b.ssId JOIN services s ON b.serviceId=s.serviceId LEFT JOIN policySub p ON p.insId=i.ssId AND p.pmId=@pPmId WHERE i.typeId=2 AND (@pNonZeroUp<>'Y' OR ISNULL(p.rate,0)>0)
ORDER BY 3
GO
