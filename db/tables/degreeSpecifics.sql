CREATE TABLE degreeSpecifics(degreeId smallint IDENTITY(1,1))
GO
