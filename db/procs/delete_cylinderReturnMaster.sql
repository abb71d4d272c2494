-- Removes a return to the supplier: its cylinders go back to @pStatusId and their purchase lines
-- are open again.
CREATE PROCEDURE delete_cylinderReturnMaster(@pEntryNo varchar(40),@pStatusId smallint) AS
DECLARE @pSrcId int
SET @pSrcId=(SELECT srcId FROM cylinderReturnMaster WHERE entryNo=@pEntryNo)
UPDATE cm SET cm.statusId=@pStatusId FROM cylinderMaster cm JOIN cylinderReturnSub rs ON cm.cylId=rs.cylId WHERE rs.srcId=@pSrcId
UPDATE pc SET pc.rtnSrcId=0 FROM purCylinderSub pc JOIN cylinderReturnSub rs ON pc.srcId=rs.purSrcId AND pc.slNo=rs.purSlNo WHERE rs.srcId=@pSrcId
DELETE FROM cylinderReturnSub WHERE srcId=@pSrcId
DELETE FROM journal WHERE srcId=@pSrcId
DELETE FROM sources WHERE srcId=@pSrcId
DELETE FROM cylinderReturnMaster WHERE srcId=@pSrcId
GO
