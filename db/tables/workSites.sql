CREATE TABLE workSites(
	fsite varchar(100),
	siteId int)
GO
