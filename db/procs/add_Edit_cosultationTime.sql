CREATE PROCEDURE add_Edit_cosultationTime(@pCtId INT,@pPatientId INT,@pIpId INT,@pFdate SMALLDATETIME,@pFtime FLOAT,@pDoctorId INT,@pRemarks VARCHAR(200)) AS
IF @pCtId=0
 INSERT INTO consultationTime(patientId,ipId,fdate,ftime,doctorId,remarks,consulted) VALUES(@pPatientId,@pIpId,@pFdate,@pFtime,@pDoctorId,@pRemarks,'N')
ELSE
 UPDATE consultationTime SET patientId=@pPatientId,ipId=@pIpId,fdate=@pFdate,ftime=@pFtime,doctorId=@pDoctorId,remarks=@pRemarks WHERE ctId=@pCtId
GO
