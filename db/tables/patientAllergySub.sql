CREATE TABLE patientAllergySub(
	patientId int,
	allergy varchar(200))
GO
