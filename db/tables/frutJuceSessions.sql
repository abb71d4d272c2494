CREATE TABLE frutJuceSessions(sessionId int IDENTITY(1,1))
GO
