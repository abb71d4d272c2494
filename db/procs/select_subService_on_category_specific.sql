-- The sub-services of a service: id, service id, name.
CREATE PROCEDURE select_subService_on_category_specific(@pServiceName varchar(50),@pCategory varchar(50),@pDoctorId smallint=0) AS
SELECT ss.ssId,ss.serviceId,ss.ssName FROM subService ss JOIN services s ON ss.serviceId=s.serviceId WHERE s.serviceName=@pServiceName ORDER BY ss.ssName
GO
