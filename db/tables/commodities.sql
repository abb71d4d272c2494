CREATE TABLE commodities(
	cyId int IDENTITY(1,1),
	commodity VARCHAR(50) CONSTRAINT UQ__commodities__commodity UNIQUE,
	code VARCHAR(3) CONSTRAINT UQ__commodities__code UNIQUE,
	profit float,
	inventory char(1),
	ccMust char(1))
GO
