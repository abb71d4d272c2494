-- How often the patient had the sub-service on the day already (count).
CREATE PROCEDURE similar_serviceCheckups(@pSsId int,@pPatientId int,@pSrDate smalldatetime) AS
SELECT COUNT(*) 'count' FROM serviceRegister sr JOIN serviceSub sb ON sr.srId=sb.srId WHERE sb.ssId=@pSsId AND sr.patientId=@pPatientId AND sr.srDate=@pSrDate
GO
