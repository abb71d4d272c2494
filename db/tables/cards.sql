CREATE TABLE cards(
	cardId int IDENTITY(1,1),
	fCard varchar(50) UNIQUE)
GO
