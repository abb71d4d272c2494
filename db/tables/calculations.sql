CREATE TABLE calculations(
	calcId int IDENTITY(1,1),
	calculation varchar(50))
GO
