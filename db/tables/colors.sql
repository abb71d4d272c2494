CREATE TABLE colors(
	colorId int IDENTITY(1,1),
	colour varchar(100))
GO
