-- The sub-services of a service, as select_subService_on_category_specific.
CREATE PROCEDURE select_subService_on_doctor_specific(@pServiceName varchar(50),@pDoctorId smallint) AS
SELECT ss.ssId,ss.serviceId,ss.ssName FROM subService ss JOIN services s ON ss.serviceId=s.serviceId WHERE s.serviceName=@pServiceName ORDER BY ss.ssName
GO
