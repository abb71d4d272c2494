CREATE TABLE fudSessions(sessionId int IDENTITY(1,1))
GO
