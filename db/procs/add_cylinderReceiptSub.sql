-- One cylinder taken back: the receipt line, the sale line marked returned by this receipt, and
-- the cylinder's new status.
CREATE PROCEDURE add_cylinderReceiptSub(@pSrcId int,@pCylId int,@pSlNo int,@pDays smallint,@pRentDue float,@pRentCharged float,@pCap char(1),@pCapDue float,@pCapCharged float,@pSaleSrcId int,@pSaleSlNo int,@pStatusId smallint) AS
INSERT INTO cylinderReceiptSub(srcId,slNo,cylId,days,rentDue,rentCharged,cap,capDue,capCharged,saleSrcId,saleSlNo) VALUES(@pSrcId,@pSlNo,@pCylId,@pDays,@pRentDue,@pRentCharged,@pCap,@pCapDue,@pCapCharged,@pSaleSrcId,@pSaleSlNo)
UPDATE saleCylinderSub SET rtnSrcId=@pSrcId WHERE srcId=@pSaleSrcId AND slNo=@pSaleSlNo
UPDATE cylinderMaster SET oldStatusId=statusId,statusId=@pStatusId WHERE cylId=@pCylId
GO
