CREATE TABLE ipPatientVsEmployees(
	patientId int,
	employeeId smallint)
GO
