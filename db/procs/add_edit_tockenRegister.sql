-- A token for a patient with a doctor on a duty date (tockenId 0: added, in the GENERAL session
-- unless one is named), or its changes; returns the tockenId.
CREATE PROCEDURE add_edit_tockenRegister(@pTockenId int,@pTockenNo smallint,@pDutyDate smalldatetime,@pDoctorId smallint,@pPatientId int,@pPatientType char(1),@pFeeStatus smallint,@pBookingDate smalldatetime,@pLmyUserId smallint,@pSession varchar(50)='GENERAL',@pBookingTime varchar(5)='00:00',@pRefDoctorId smallint=0,@pOnline char(1)='N') AS
DECLARE @pSessionId smallint
SET @pSessionId=ISNULL((SELECT sessionId FROM session WHERE session=@pSession),0)
IF @pTockenId=0
BEGIN
INSERT INTO tockenRegister(tockenNo,dutyDate,sessionId,doctorId,patientId,patientType,feeStatus,bookingDate,bookingTime,lmyUserId,refDoctorId,olb) VALUES(@pTockenNo,@pDutyDate,@pSessionId,@pDoctorId,@pPatientId,@pPatientType,@pFeeStatus,@pBookingDate,@pBookingTime,@pLmyUserId,@pRefDoctorId,@pOnline)
SET @pTockenId=(SELECT MAX(tockenId) FROM tockenRegister)
END
ELSE UPDATE tockenRegister SET tockenNo=@pTockenNo,dutyDate=@pDutyDate,doctorId=@pDoctorId,feeStatus=@pFeeStatus,lmyUserId=@pLmyUserId WHERE tockenId=@pTockenId
SELECT @pTockenId
GO
