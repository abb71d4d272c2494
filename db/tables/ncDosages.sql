CREATE TABLE ncDosages(dosageId smallint IDENTITY(1,1))
GO
