-- @pAdd 'Y' adds the receipt; 'N' edits it: the lines of the old receipt give their cylinders
-- back to @pStatusId and reopen their sale lines, and the lines and journal go, so that the
-- caller adds them again.
CREATE PROCEDURE add_edit_cylinderReceiptMaster(@pSrcId int,@pEntryNo varchar(40),@pAmount float,@pDate smalldatetime,@pAccId smallint,@pLocationId smallint,@pLmyUserId smallint,@pLmyDateId int,@pStatusId smallint,@pAdd char(1)='Y') AS
IF @pAdd='Y'
 INSERT INTO cylinderReceiptMaster(srcId,entryNo,amount,receiptDate,accId,locationId,lmyUserId,lmyDateId,statusId) VALUES(@pSrcId,@pEntryNo,@pAmount,@pDate,@pAccId,@pLocationId,@pLmyUserId,@pLmyDateId,@pStatusId)
ELSE
BEGIN
 UPDATE cm SET cm.statusId=@pStatusId FROM cylinderMaster cm JOIN cylinderReceiptSub rs ON cm.cylId=rs.cylId WHERE rs.srcId=@pSrcId
 UPDATE sc SET sc.rtnSrcId=0 FROM saleCylinderSub sc JOIN cylinderReceiptSub rs ON sc.srcId=rs.saleSrcId AND sc.slNo=rs.saleSlNo WHERE rs.srcId=@pSrcId
 DELETE FROM cylinderReceiptSub WHERE srcId=@pSrcId
 DELETE FROM journal WHERE srcId=@pSrcId
 UPDATE cylinderReceiptMaster SET entryNo=@pEntryNo,amount=@pAmount,receiptDate=@pDate,accId=@pAccId,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId WHERE srcId=@pSrcId
END
GO
