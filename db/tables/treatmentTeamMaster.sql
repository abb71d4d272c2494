CREATE TABLE treatmentTeamMaster(ttmId int IDENTITY(1,1))
GO
