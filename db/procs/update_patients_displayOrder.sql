-- A patient's display number (dpNo), as the patient search renumbers them.
CREATE PROCEDURE update_patients_displayOrder(@pPatientId int,@pDpNo int) AS
UPDATE patients SET dpNo=@pDpNo WHERE patientId=@pPatientId
GO
