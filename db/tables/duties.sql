CREATE TABLE duties(dutyId smallint IDENTITY(1,1),duty varchar(50))
GO
