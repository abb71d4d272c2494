CREATE PROCEDURE get_cylinderReceiptsub_on_srcId_count(@pSrcId int) AS
SELECT COUNT(*) FROM cylinderReceiptSub WHERE srcId=@pSrcId
GO
