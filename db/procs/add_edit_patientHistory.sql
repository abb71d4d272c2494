-- The patient's history as the doctor last recorded it.
CREATE PROCEDURE add_edit_patientHistory(@pPatientId int,@pHistory varchar(500)) AS
DELETE FROM patientHistory WHERE patientId=@pPatientId
INSERT INTO patientHistory(patientId,history) VALUES(@pPatientId,@pHistory)
GO
