CREATE TABLE coverages(
	cardNo varchar(100),
	patientId int,
	pmId int)
GO
