CREATE TABLE commodities(
	cyId int,
	commodity VARCHAR(50),
	code VARCHAR(3),
	profit float,
	inventory char(1),
	ccMust char(1))
GO
