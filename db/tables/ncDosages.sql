CREATE TABLE ncDosages(
	dosageId smallint IDENTITY(1,1),
	dosage varchar(50) UNIQUE)
GO
