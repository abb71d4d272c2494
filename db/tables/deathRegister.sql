CREATE TABLE deathRegister(regId int IDENTITY(1,1),patientId int)
GO
