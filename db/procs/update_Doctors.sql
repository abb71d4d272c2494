CREATE PROCEDURE update_Doctors(@pCfId smallint,@pDoctorId smallint,@pConsultationFee float,@pValidDays int,@pValidVisits int,@pReconsultationFee float,@pVisitFee float,@pOpDays varchar(200)) AS
UPDATE doctors SET consultationFee=@pConsultationFee,validDays=@pValidDays,validVisits=@pValidVisits,reconsultationFee=@pReconsultationFee,visitFee=@pVisitFee,opDays=@pOpDays WHERE cfId=@pCfId AND doctorId=@pDoctorId
GO
