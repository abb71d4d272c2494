CREATE PROCEDURE update_serviceRequest_on_RequestId(@pRequestId int) AS UPDATE serviceRequest SET closed='Y' WHERE requestId=@pRequestId
GO
