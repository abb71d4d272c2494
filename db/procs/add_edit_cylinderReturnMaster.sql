-- @pAdd 'Y' adds the return to the supplier; 'N' edits it: the lines of the old return give their
-- cylinders back to @pStatusId and reopen their purchase lines, and the lines and journal go.
CREATE PROCEDURE add_edit_cylinderReturnMaster(@pSrcId int,@pEntryNo varchar(40),@pAmount float,@pDate smalldatetime,@pAccId smallint,@pLocationId smallint,@pLmyUserId smallint,@pLmyDateId int,@pStatusId smallint,@pAdd char(1)='Y') AS
IF @pAdd='Y'
 INSERT INTO cylinderReturnMaster(srcId,entryNo,amount,returnDate,accId,locationId,lmyUserId,lmyDateId,statusId) VALUES(@pSrcId,@pEntryNo,@pAmount,@pDate,@pAccId,@pLocationId,@pLmyUserId,@pLmyDateId,@pStatusId)
ELSE
BEGIN
 UPDATE cm SET cm.statusId=@pStatusId FROM cylinderMaster cm JOIN cylinderReturnSub rs ON cm.cylId=rs.cylId WHERE rs.srcId=@pSrcId
 UPDATE pc SET pc.rtnSrcId=0 FROM purCylinderSub pc JOIN cylinderReturnSub rs ON pc.srcId=rs.purSrcId AND pc.slNo=rs.purSlNo WHERE rs.srcId=@pSrcId
 DELETE FROM cylinderReturnSub WHERE srcId=@pSrcId
 DELETE FROM journal WHERE srcId=@pSrcId
 UPDATE cylinderReturnMaster SET entryNo=@pEntryNo,amount=@pAmount,returnDate=@pDate,accId=@pAccId,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId WHERE srcId=@pSrcId
END
GO
