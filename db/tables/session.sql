CREATE TABLE session(
	sessionId smallint IDENTITY(1,1),
	session varchar(50))
GO
