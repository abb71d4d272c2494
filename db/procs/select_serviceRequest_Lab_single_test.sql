-- A patient's open single-test lab requests from one doctor on one day, test by test.
CREATE PROCEDURE select_serviceRequest_Lab_single_test(@pPatientId int,@pDoctorId smallint,@pDate smalldatetime) AS
SELECT sr.requestId,sr.request1,sr.remarks
FROM serviceRequest sr
WHERE sr.patientId=@pPatientId AND sr.doctorId=@pDoctorId AND sr.fdate=@pDate AND ISNULL(sr.closed,'N')='N'
 AND sr.typeId=(SELECT typeId FROM serviceRequestType WHERE ftype='LAB')
 AND sr.request1 NOT IN (SELECT testGroup FROM labTestGroupMaster)
ORDER BY sr.requestId
GO
