-- Removes a receipt: its cylinders go back to @pStatusId and their sale lines are open again.
CREATE PROCEDURE delete_cylinderReceiptMaster(@pEntryNo varchar(40),@pStatusId smallint) AS
DECLARE @pSrcId int
SET @pSrcId=(SELECT srcId FROM cylinderReceiptMaster WHERE entryNo=@pEntryNo)
UPDATE cm SET cm.statusId=@pStatusId FROM cylinderMaster cm JOIN cylinderReceiptSub rs ON cm.cylId=rs.cylId WHERE rs.srcId=@pSrcId
UPDATE sc SET sc.rtnSrcId=0 FROM saleCylinderSub sc JOIN cylinderReceiptSub rs ON sc.srcId=rs.saleSrcId AND sc.slNo=rs.saleSlNo WHERE rs.srcId=@pSrcId
DELETE FROM cylinderReceiptSub WHERE srcId=@pSrcId
DELETE FROM journal WHERE srcId=@pSrcId
DELETE FROM sources WHERE srcId=@pSrcId
DELETE FROM cylinderReceiptMaster WHERE srcId=@pSrcId
GO
