CREATE PROCEDURE add_edit_wo_PurchaseRequest_overcheckingsub(@pSrcId int,@pLocationId smallint,@pEmployeeId smallint,@pFdate smalldatetime,@pFtime varchar(10),@pLmyUserId smallint,@pLmyDateId int,@pRemarks varchar(400),@pApproved char(1),@pAdd char(1)='Y') AS
IF @pAdd='Y'
BEGIN
 INSERT INTO WoPurchaseRequestOverCheckingSub(srcId,locationId,employeeId,fdate,ftime,approved,remarks,lmyUserId,lmyDateId) VALUES(@pSrcId,@pLocationId,@pEmployeeId,@pFdate,@pFtime,@pApproved,@pRemarks,@pLmyUserId,@pLmyDateId)
END
ELSE
BEGIN
 UPDATE WoPurchaseRequestOverCheckingSub SET employeeId=@pEmployeeId,fdate=@pFdate,ftime=@pFtime,approved=@pApproved,remarks=@pRemarks,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId WHERE srcId=@pSrcId AND locationId=@pLocationId
END
GO
