CREATE TABLE policySub(
	pmId smallint,
	insId smallint,
	rate float,
	isRate char(1))
GO
