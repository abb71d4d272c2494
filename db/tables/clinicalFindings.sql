CREATE TABLE clinicalFindings(
	patientId int,
	consultId int,
	findings varchar(500))
GO
