CREATE TABLE makers(
	makerId int IDENTITY(1,1),
	code varchar(100),
	maker varchar(100))
GO
