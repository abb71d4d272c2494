-- The patient's allergy as the doctor last recorded it.
CREATE PROCEDURE add_edit_patientAllergySub(@pPatientId int,@pAllergy varchar(200)) AS
DELETE FROM patientAllergySub WHERE patientId=@pPatientId
INSERT INTO patientAllergySub(patientId,allergy) VALUES(@pPatientId,@pAllergy)
GO
