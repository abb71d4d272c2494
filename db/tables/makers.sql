CREATE TABLE makers(
	makerId int IDENTITY(1,1),
	code varchar(100) UNIQUE,
	maker varchar(100))
GO
