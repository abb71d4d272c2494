-- An admission by IP#: the patient, the admitting doctor and department, and the bed of its
-- latest stay not vacated (block, room, bed, its category and treatment flag), if any.
CREATE PROCEDURE get_current_roomDetails_on_ipNo(@pIpNo varchar(100)) AS
SELECT ir.patientId,ir.ipId,ir.ipNo,bl.block,r.roomNo,b.bedNo,e.employee,ir.inDoctorId 'employeeId',c.category,ir.remarks,rc.category 'roomCategory',rc.treatment FROM ipRegister ir LEFT JOIN employees e ON ir.inDoctorId=e.employeeId LEFT JOIN categories c ON ir.categoryId=c.categoryId LEFT JOIN bedRegister br ON br.brId=(SELECT MAX(brId) FROM bedRegister WHERE ipId=ir.ipId AND ISNULL(Vacated,'N')<>'Y') LEFT JOIN beds b ON br.bedId=b.bedId LEFT JOIN rooms r ON b.roomId=r.roomId LEFT JOIN blocks bl ON r.blockId=bl.blockId LEFT JOIN roomcategories rc ON r.categoryId=rc.categoryId WHERE ir.ipNo=@pIpNo
GO
