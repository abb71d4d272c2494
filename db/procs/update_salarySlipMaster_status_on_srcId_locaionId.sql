CREATE PROCEDURE update_salarySlipMaster_status_on_srcId_locaionId(@pSrcId int,@pLocationId smallint,@pStatus varchar(30),@pStatusdate smalldatetime) AS
UPDATE salarySlipMaster SET statusId=(SELECT statusId FROM prStatus WHERE fstatus=@pStatus) WHERE srcId=@pSrcId
GO
