CREATE TABLE treatmentSub2(tmId int)
GO
