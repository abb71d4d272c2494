CREATE TABLE regions(
	regionId int IDENTITY(1,1))
GO
