-- The IP admission instructions of a consultation: its master row (made once) and none of the
-- instructions saved before (they are written afresh).
CREATE PROCEDURE add_edit_admissionInstructionMaster(@pConsultId int,@pPatientId int) AS
DELETE FROM admissionInstructionSub WHERE consultId=@pConsultId
IF NOT EXISTS(SELECT aimId FROM admissionInstructionMaster WHERE consultId=@pConsultId)
INSERT INTO admissionInstructionMaster(consultId,patientId,ipId) VALUES(@pConsultId,@pPatientId,0)
GO
