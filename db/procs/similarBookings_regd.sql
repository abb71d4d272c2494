-- The bookings a patient already holds with a doctor on a date.
CREATE PROCEDURE similarBookings_regd(@pDoctorId smallint,@pConsultDate smalldatetime,@pPatientId int) AS
SELECT p.patientNo,p.patient,p.guardian,CONVERT(varchar,p.dob,103) 'dob',pl.place,cs.casee FROM tockenRegister tr JOIN patients p ON tr.patientId=p.patientId LEFT JOIN places pl ON p.placeId=pl.placeId LEFT JOIN cases cs ON p.caseId=cs.caseId WHERE tr.doctorId=@pDoctorId AND tr.dutyDate=@pConsultDate AND tr.patientId=@pPatientId
GO
