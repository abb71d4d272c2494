CREATE TABLE clinicalFindings(
	patientId int)
GO
