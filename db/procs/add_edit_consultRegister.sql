-- A consultation for a token (consultId 0: added, with the token's number) or its changes;
-- returns the consultId. A consultation opened with its first document comes with no complaint.
CREATE PROCEDURE add_edit_consultRegister(@pConsultId int,@pPatientId int,@pDoctorId smallint,@pTockenId int,@pComplaint varchar(100)='NA',@pDutyDate smalldatetime,@pCategory varchar(50),@pPatientType char(1),@pLmyUserId smallint,@pLmyDateId int) AS
IF @pConsultId=0
BEGIN
INSERT INTO consultRegister(patientId,doctorId,tockenId,dutyDate,Complaint,Diagnos,patientType,lmyUserId,lmyDateId,tokenNo) SELECT @pPatientId,@pDoctorId,@pTockenId,@pDutyDate,@pComplaint,'NA',@pPatientType,@pLmyUserId,@pLmyDateId,tockenNo FROM tockenRegister WHERE tockenId=@pTockenId
SET @pConsultId=(SELECT MAX(consultId) FROM consultRegister)
END
ELSE UPDATE consultRegister SET Complaint=@pComplaint,doctorId=@pDoctorId,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId WHERE consultId=@pConsultId
SELECT @pConsultId
GO
