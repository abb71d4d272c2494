-- A service's last bill number (its entryValue), as the next one is counted from it.
CREATE PROCEDURE update_entryNo_on_serviceName(@pServiceName varchar(50),@pEntryValue varchar(40)) AS
UPDATE services SET entryValue=@pEntryValue WHERE serviceName=@pServiceName
GO
