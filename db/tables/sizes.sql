CREATE TABLE sizes(
	sizeId int IDENTITY(1,1),
	sise varchar(100))
GO
