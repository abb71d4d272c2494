CREATE TABLE brandNames(
	brandId int IDENTITY(1,1),
	brandName varchar(100))
GO
