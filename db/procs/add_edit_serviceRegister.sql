-- A check-up bill of a service: @pSrId 0 adds it (its sub-services are written after), else it
-- is changed and its sub-services cleared for rewriting; returns srId.
CREATE PROCEDURE add_edit_serviceRegister(@pSrId int,@pDoctorId smallint,@pAdvice varchar(200)='NA',@pResult varchar(200)='NA',@pRemarks varchar(200)='NA',
 @pCyUserId smallint,@pSrDate smalldatetime,@pSrTime varchar(5),@pEntryNo varchar(100),@pPatientType char(1),@pPatientId int,@pServiceName varchar(50)) AS
DECLARE @pServiceId int
SET @pServiceId=(SELECT serviceId FROM services WHERE serviceName=@pServiceName)
IF @pSrId=0
BEGIN
 INSERT INTO serviceRegister(doctorId,patientId,entryNo,patientType,remarks,lmyuserId,serviceId,srDate,srTime,advice,result,drId)
 VALUES(@pDoctorId,@pPatientId,@pEntryNo,@pPatientType,@pRemarks,@pCyUserId,@pServiceId,@pSrDate,@pSrTime,@pAdvice,@pResult,0)
 SELECT @@IDENTITY
END
ELSE
BEGIN
 UPDATE serviceRegister SET doctorId=@pDoctorId,patientId=@pPatientId,entryNo=@pEntryNo,patientType=@pPatientType,remarks=@pRemarks,lmyuserId=@pCyUserId,
  serviceId=@pServiceId,srDate=@pSrDate,srTime=@pSrTime,advice=@pAdvice,result=@pResult WHERE srId=@pSrId
 DELETE FROM serviceSub WHERE srId=@pSrId
 SELECT @pSrId
END
GO
