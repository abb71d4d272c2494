CREATE TABLE serviceImages(
	siId int IDENTITY(1,1),
	srId int,
	imagePath varchar(200))
GO
