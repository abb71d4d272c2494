-- The doctor's entries of a consultation (complaint, diagnosis, remarks, weight, temperature),
-- which mark it consulted.
CREATE PROCEDURE update_consultRegister_on_consultId(@pConsultId int,@pComplaint varchar(100),@pDiagnos varchar(100),@pRemarks varchar(100),@pWeight float,@pTempr float) AS
UPDATE consultRegister SET Complaint=@pComplaint,Diagnos=@pDiagnos,Remarks=@pRemarks,Weight=@pWeight,tempr=@pTempr,consulted='Y' WHERE consultId=@pConsultId
GO
