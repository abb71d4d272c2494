-- The cylinders that went out with a gas bill (SalesReport's bill lines): each line's slNo with the cylinder number
-- and its present status letter.
CREATE PROCEDURE select_saleCylinderSub(@pSrcId int) AS
SELECT sc.slNo,cm.cylNo,ISNULL(s.fstatus,'') 'fstatus' FROM saleCylinderSub sc JOIN cylinderMaster cm ON sc.cylId=cm.cylId
LEFT JOIN cylinderStatus s ON cm.statusId=s.statusId WHERE sc.srcId=@pSrcId ORDER BY sc.slNo
GO
