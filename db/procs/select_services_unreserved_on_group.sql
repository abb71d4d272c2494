-- The services of a group (RADIOLOGY, MINOR PROCEDURES, OTHER TESTS) by name.
CREATE PROCEDURE select_services_unreserved_on_group(@pServiceGroup varchar(100)) AS
SELECT serviceId,serviceName FROM services WHERE serviceGroup=@pServiceGroup ORDER BY serviceName
GO
