-- The clinical findings of a consultation, in place of those saved before.
CREATE PROCEDURE add_edit_clinicalFindings(@pConsultId int,@pPatientId int,@pFindings varchar(500)) AS
DELETE FROM clinicalFindings WHERE consultId=@pConsultId
INSERT INTO clinicalFindings(patientId,consultId,findings) VALUES(@pPatientId,@pConsultId,@pFindings)
GO
