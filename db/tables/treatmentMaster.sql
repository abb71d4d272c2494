CREATE TABLE treatmentMaster(tmId int IDENTITY(1,1))
GO
