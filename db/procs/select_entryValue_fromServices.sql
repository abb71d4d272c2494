-- A service's last bill number (entryValue).
CREATE PROCEDURE select_entryValue_fromServices(@pServiceName varchar(50)) AS
SELECT entryValue FROM services WHERE serviceName=@pServiceName
GO
