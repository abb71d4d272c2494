-- The doctor's open requests for the patient on the date, before they are filed afresh (a closed
-- request, closed 'NA', stays).
CREATE PROCEDURE delete_serviceRequest(@pDoctorId smallint,@pPatientId int,@pDate smalldatetime) AS
DELETE FROM serviceRequest WHERE doctorId=@pDoctorId AND patientId=@pPatientId AND fdate=@pDate AND ISNULL(closed,'N')<>'NA'
GO
