CREATE TABLE yogaSessions(sessionId int IDENTITY(1,1))
GO
