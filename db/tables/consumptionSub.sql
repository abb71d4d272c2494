CREATE TABLE consumptionSub(
	srcId int,
	itemId int,
	igId int,
	quantity float,
	rate float,
	slNo smallint,
	locationId smallint,
	batchId int,
	duration float)
GO
