CREATE TABLE hrDivisions(divisionId smallint IDENTITY(1,1))
GO
