CREATE PROCEDURE check_patient_in_ipPatientVsEmployees(@pPatientId int) AS SELECT COUNT(*) FROM ipPatientVsEmployees WHERE patientId=@pPatientId
GO
