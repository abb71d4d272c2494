-- The lines of a receipt with the sale each cylinder came back from.
CREATE PROCEDURE get_cylinderReceiptsub_on_srcId(@pSrcId int) AS
SELECT rs.slNo,cm.cylNo,cg.fgrade,CONVERT(varchar,pm.salesDate,3) 'salesDate',rs.days,rs.cap,rs.rentDue,rs.rentCharged,rs.capDue,rs.capCharged,im.item,pb.quantity,pm.entryNo+'-'+CONVERT(varchar,pm.salesDate,3) 'entryNo',rs.saleSrcId 'srcId',rs.cylId,st.fstatus,cm.statusId
FROM cylinderReceiptSub rs JOIN cylinderMaster cm ON rs.cylId=cm.cylId LEFT JOIN cylinderGrades cg ON cm.gradeId=cg.gradeId LEFT JOIN cylinderStatus st ON cm.statusId=st.statusId
JOIN salesMaster pm ON rs.saleSrcId=pm.srcId LEFT JOIN salessub pb ON rs.saleSrcId=pb.srcId AND rs.saleSlNo=pb.slNo LEFT JOIN itemsMaster im ON pb.prodId=im.prodId
WHERE rs.srcId=@pSrcId ORDER BY rs.slNo
GO
