CREATE TABLE careOfs(
	careOfId int IDENTITY(1,1),
	careof varchar(50) UNIQUE,
	careOfCode varchar(10))
GO
