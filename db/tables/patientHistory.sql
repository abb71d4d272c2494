CREATE TABLE patientHistory(
	patientId int)
GO
