-- The open requests of a type (ftype) raised on a date, with the patient: column 3 the
-- patient number, 4 the name, 8 the request id.
CREATE PROCEDURE select_serviceRequest_details_all(@pType varchar(100),@pDate smalldatetime) AS
SELECT sr.patientId,sr.doctorId,sr.typeId,p.patientNo,p.patient,sr.fdate,sr.remarks,sr.request1,sr.requestId FROM serviceRequest sr JOIN patients p ON sr.patientId=p.patientId JOIN serviceRequestType t ON sr.typeId=t.typeId WHERE t.ftype=@pType AND sr.fdate=@pDate AND ISNULL(sr.closed,'N')<>'Y' ORDER BY sr.requestId
GO
