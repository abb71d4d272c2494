CREATE TABLE categories(
	categoryId int IDENTITY(1,1),
	category varchar(100) UNIQUE)
GO
