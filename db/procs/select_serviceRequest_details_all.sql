-- The open requests of a type (LAB, RADIOLOGY...) made from @pDate to @pDate2, of one patient
-- when @pPatientId is given: S#, doctor, patientId, patient no, patient, the test group or
-- service asked for, request date, remarks, requestId, proposed date. A patient's single lab
-- tests from one doctor on one day stand as one row '#Single Test#' (requestId 0), which the lab
-- screen opens test by test.
CREATE PROCEDURE select_serviceRequest_details_all(@pType varchar(50),@pDate smalldatetime,@pDate2 smalldatetime=NULL,@pPatientId int=0) AS
IF @pDate2 IS NULL SET @pDate2=@pDate
SELECT 0 'S#',e.employee 'Doctor',sr.patientId,p.patientNo 'Patient#',p.patient 'Patient',sr.request1 'Test',
 CONVERT(varchar,sr.fdate,103) 'Request Date',sr.remarks 'Remarks',sr.requestId,CONVERT(varchar,sr.proposedDate,103) 'Test Date'
FROM serviceRequest sr JOIN patients p ON sr.patientId=p.patientId LEFT JOIN employees e ON sr.doctorId=e.employeeId
WHERE sr.typeId=(SELECT typeId FROM serviceRequestType WHERE ftype=@pType) AND ISNULL(sr.closed,'N')='N'
 AND sr.fdate BETWEEN @pDate AND @pDate2 AND (@pPatientId=0 OR sr.patientId=@pPatientId)
 AND (@pType<>'LAB' OR sr.request1 IN (SELECT testGroup FROM labTestGroupMaster))
UNION ALL
SELECT 0,e.employee,sr.patientId,p.patientNo,p.patient,'#Single Test#',CONVERT(varchar,sr.fdate,103),MAX(sr.remarks),0,CONVERT(varchar,MAX(sr.proposedDate),103)
FROM serviceRequest sr JOIN patients p ON sr.patientId=p.patientId LEFT JOIN employees e ON sr.doctorId=e.employeeId
WHERE @pType='LAB' AND sr.typeId=(SELECT typeId FROM serviceRequestType WHERE ftype=@pType) AND ISNULL(sr.closed,'N')='N'
 AND sr.fdate BETWEEN @pDate AND @pDate2 AND (@pPatientId=0 OR sr.patientId=@pPatientId)
 AND sr.request1 NOT IN (SELECT testGroup FROM labTestGroupMaster)
GROUP BY e.employee,sr.patientId,p.patientNo,p.patient,sr.fdate
GO
