CREATE TABLE itemsSub(
	unitId smallint,
	mrp float,
	sp2 float,
	discount FLOAT,
	sp1 FLOAT,
	sp3 FLOAT,
	free varchar(100),
	schemeMinimum varchar(100),
	igId int,
	itemId int)
GO
