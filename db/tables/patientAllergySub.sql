CREATE TABLE patientAllergySub(
	patientId int)
GO
