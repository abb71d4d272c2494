CREATE TABLE treatmentTeamSub(ttmId int)
GO
