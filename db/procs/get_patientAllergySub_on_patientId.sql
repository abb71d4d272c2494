-- The patient's allergy, NA for none.
CREATE PROCEDURE get_patientAllergySub_on_patientId(@pPatientId int) AS SELECT ISNULL((SELECT TOP 1 allergy FROM patientAllergySub WHERE patientId=@pPatientId),'NA')
GO
