CREATE TABLE treatmentSessions(sessionId int IDENTITY(1,1))
GO
