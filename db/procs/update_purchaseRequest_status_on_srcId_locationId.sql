CREATE PROCEDURE update_purchaseRequest_status_on_srcId_locationId(@pSrcId int,@pLocationId smallint,@pStatus varchar(25),@pStatusDate smalldatetime) AS
UPDATE WoPurchaseRequestMaster SET fstatus=@pStatus,statusDate=@pStatusDate WHERE srcId=@pSrcId AND locationId=@pLocationId
GO
