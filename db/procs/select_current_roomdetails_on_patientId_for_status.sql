-- Where an admitted patient lies now: block, room and bed of the open bed allotment.
CREATE PROCEDURE select_current_roomdetails_on_patientId_for_status(@pPatientId int) AS
SELECT ISNULL((SELECT TOP 1 bl.block + ' ' + r.roomNo + '/' + CONVERT(varchar,b.bedNo)
 FROM ipRegister ir JOIN bedRegister br ON br.ipId=ir.ipId JOIN beds b ON br.bedId=b.bedId JOIN rooms r ON b.roomId=r.roomId JOIN blocks bl ON r.blockId=bl.blockId
 WHERE ir.patientId=@pPatientId AND ISNULL(br.Vacated,'N')<>'Y' ORDER BY br.brId DESC),'')
GO
