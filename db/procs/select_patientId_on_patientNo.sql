-- The patient of a number, 0 when there is none.
CREATE PROCEDURE select_patientId_on_patientNo(@pPatientNo varchar(25)) AS
SELECT ISNULL((SELECT MAX(patientId) FROM patients WHERE patientNo=@pPatientNo),0) 'patientId'
GO
