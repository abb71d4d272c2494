-- A doctor's consultation terms of the latest w.e.f. (fees to 2 or 3 decimals).
CREATE PROCEDURE get_consultation_details_on_doctor(@pDoctorId smallint,@pDc tinyint) AS
SELECT TOP 1 d.doctorId,CASE WHEN @pDc=2 THEN CONVERT(varchar,CAST(d.consultationFee AS DECIMAL(12,2))) ELSE CONVERT(varchar,CAST(d.consultationFee AS DECIMAL(12,3))) END 'ConsultingFee',CASE WHEN @pDc=2 THEN CONVERT(varchar,CAST(d.reconsultationFee AS DECIMAL(12,2))) ELSE CONVERT(varchar,CAST(d.reconsultationFee AS DECIMAL(12,3))) END 'reConsultingFee',ISNULL(d.validDays,0) 'validDays',ISNULL(d.validVisits,0) 'validVisits',ISNULL(d.reValidDays,0) 'reValidDays',ISNULL(d.reValidVisits,0) 'reValidVisits',ISNULL(d.opDays,'NA') 'opDays' FROM doctors d WHERE d.doctorId=@pDoctorId ORDER BY d.Wef DESC
GO
