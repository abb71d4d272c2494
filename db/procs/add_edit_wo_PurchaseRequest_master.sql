CREATE PROCEDURE add_edit_wo_PurchaseRequest_master(@pSrcId int,@pEntryNo varchar(100),@pLocationId smallint,@pEmployeeId smallint,@pFdate smalldatetime,@pFtime varchar(10),@pLmyUserId smallint,@pLmyDateId int,@pPriority char(1),@pRemarks varchar(400),@pWoSrcId int,@pJobSrcId int,@pWareHouse varchar(100),@pDeliverydate smalldatetime,@pDeliveryfull char(1),@pSupplier varchar(100),@pReason varchar(100)) AS
IF @pSrcId=0
BEGIN
 IF EXISTS(SELECT * FROM WoPurchaseRequestMaster WHERE entryNo=@pEntryNo)
  RAISERROR('Violation of PK_WoPurchaseRequestMaster: duplicate entryNo',16,1)
 INSERT INTO WoPurchaseRequestMaster(entryNo,locationId,employeeId,fdate,ftime,lmyUserId,lmyDateId,priority,remarks,woSrcId,jobSrcId,wareHouse,deliveryDate,deliveryFull,supplier,reason,fstatus,statusDate) VALUES(@pEntryNo,@pLocationId,@pEmployeeId,@pFdate,@pFtime,@pLmyUserId,@pLmyDateId,@pPriority,@pRemarks,@pWoSrcId,@pJobSrcId,@pWareHouse,@pDeliverydate,@pDeliveryfull,@pSupplier,@pReason,'Requested',@pFdate)
 SET @pSrcId=SCOPE_IDENTITY()
END
ELSE
BEGIN
 UPDATE WoPurchaseRequestMaster SET employeeId=@pEmployeeId,fdate=@pFdate,ftime=@pFtime,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId,priority=@pPriority,remarks=@pRemarks,woSrcId=@pWoSrcId,jobSrcId=@pJobSrcId,wareHouse=@pWareHouse,deliveryDate=@pDeliverydate,deliveryFull=@pDeliveryfull,supplier=@pSupplier,reason=@pReason WHERE srcId=@pSrcId
 DELETE FROM woPurchaseRequestSub WHERE srcId=@pSrcId
END
SELECT @pSrcId
GO
