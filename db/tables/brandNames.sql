CREATE TABLE brandNames(
	brandId int,
	brandName varchar(100))
GO
