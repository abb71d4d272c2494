CREATE TABLE ipPatientVsEmployees(
	patientId int)
GO
