CREATE TABLE regions(
	regionId int IDENTITY(1,1),
	region varchar(50))
GO
