-- One cylinder returned to its supplier: the return line, the purchase line marked returned by
-- this return, and the cylinder's new status.
CREATE PROCEDURE add_cylinderReturnSub(@pSrcId int,@pCylId int,@pSlNo int,@pDays smallint,@pRentDue float,@pRentCharged float,@pCap char(1),@pCapDue float,@pCapCharged float,@pPurSrcId int,@pPurSlNo int,@pStatusId smallint) AS
INSERT INTO cylinderReturnSub(srcId,slNo,cylId,days,rentDue,rentCharged,cap,capDue,capCharged,purSrcId,purSlNo) VALUES(@pSrcId,@pSlNo,@pCylId,@pDays,@pRentDue,@pRentCharged,@pCap,@pCapDue,@pCapCharged,@pPurSrcId,@pPurSlNo)
UPDATE purCylinderSub SET rtnSrcId=@pSrcId WHERE srcId=@pPurSrcId AND slNo=@pPurSlNo
UPDATE cylinderMaster SET oldStatusId=statusId,statusId=@pStatusId WHERE cylId=@pCylId
GO
