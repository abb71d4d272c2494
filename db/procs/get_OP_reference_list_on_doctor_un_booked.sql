-- The patients referred to a doctor (service requests of type DOCTOR naming him) for a date who
-- hold no token with him on it.
CREATE PROCEDURE get_OP_reference_list_on_doctor_un_booked(@pDoctorId smallint,@pDutyDate smalldatetime) AS
SELECT DISTINCT p.patientNo FROM serviceRequest sr JOIN serviceRequestType t ON sr.typeId=t.typeId JOIN patients p ON sr.patientId=p.patientId WHERE t.ftype='DOCTOR' AND sr.request2=CONVERT(varchar,@pDoctorId) AND sr.fdate=@pDutyDate AND NOT EXISTS(SELECT tockenId FROM tockenRegister tr WHERE tr.patientId=sr.patientId AND tr.doctorId=@pDoctorId AND tr.dutyDate=@pDutyDate)
GO
