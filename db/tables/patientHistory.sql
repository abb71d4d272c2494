CREATE TABLE patientHistory(
	patientId int,
	history varchar(500))
GO
