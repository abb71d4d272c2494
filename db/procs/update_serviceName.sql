CREATE PROCEDURE update_serviceName(@pServiceId INT,@pServiceName VARCHAR(50),@pEntryValue VARCHAR(40),@pbillHeader VARCHAR(100)) AS UPDATE services SET serviceName=@pServiceName,entryValue=@pEntryValue,billHeader=@pbillHeader WHERE serviceId=@pServiceId
GO
