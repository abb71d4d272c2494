CREATE TABLE coverages(
	coverageId int IDENTITY(1,1),
	cardNo varchar(100),
	patientId int,
	pmId int)
GO
