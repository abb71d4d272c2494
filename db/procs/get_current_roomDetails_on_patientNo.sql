-- A patient's current admission (the one patients.ipId names; no IP# when there is none),
-- with the same details as get_current_roomDetails_on_ipNo.
CREATE PROCEDURE get_current_roomDetails_on_patientNo(@pPatientNo varchar(25)) AS
SELECT p.patientId,ir.ipId,ir.ipNo,bl.block,r.roomNo,b.bedNo,e.employee,ir.inDoctorId 'employeeId',c.category,ir.remarks,rc.category 'roomCategory',rc.treatment FROM patients p LEFT JOIN ipRegister ir ON ir.ipId=p.ipId AND ir.patientId=p.patientId LEFT JOIN employees e ON ir.inDoctorId=e.employeeId LEFT JOIN categories c ON ir.categoryId=c.categoryId LEFT JOIN bedRegister br ON br.brId=(SELECT MAX(brId) FROM bedRegister WHERE ipId=ir.ipId AND ISNULL(Vacated,'N')<>'Y') LEFT JOIN beds b ON br.bedId=b.bedId LEFT JOIN rooms r ON b.roomId=r.roomId LEFT JOIN blocks bl ON r.blockId=bl.blockId LEFT JOIN roomcategories rc ON r.categoryId=rc.categoryId WHERE p.patientNo=@pPatientNo
GO
