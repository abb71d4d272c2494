CREATE TABLE treatmentSub(tmId int)
GO
