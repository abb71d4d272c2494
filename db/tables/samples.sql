CREATE TABLE samples(sampleId smallint IDENTITY(1,1),sampleName varchar(50))
GO
