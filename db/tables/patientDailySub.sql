CREATE TABLE patientDailySub(
	patientId int)
GO
