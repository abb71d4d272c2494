-- A consultation for a referral's token.
CREATE PROCEDURE add_consultRegister(@pPatientId int,@pDoctorId smallint,@pTockenId int,@pDutyDate smalldatetime,@pComplaint0 varchar(100)='NA',@pComplaint varchar(100),@pRemarks varchar(100),@pPatientType char(1),@pCategory varchar(50)='-Select One-',@pLmyUserId smallint,@pLmyDateId int) AS
INSERT INTO consultRegister(patientId,doctorId,tockenId,dutyDate,Complaint,Diagnos,Remarks,patientType,lmyUserId,lmyDateId,tokenNo) SELECT @pPatientId,@pDoctorId,@pTockenId,@pDutyDate,@pComplaint,'NA',@pRemarks,@pPatientType,@pLmyUserId,@pLmyDateId,tockenNo FROM tockenRegister WHERE tockenId=@pTockenId
GO
