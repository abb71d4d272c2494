CREATE TABLE treatmentTeamNames(teamId smallint IDENTITY(1,1),teamName varchar(50))
GO
