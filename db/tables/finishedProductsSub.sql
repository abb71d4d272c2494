CREATE TABLE finishedProductsSub(
	srcId int,
	itemId int,
	igId int,
	quantity float,
	rate float,
	slNo smallint,
	locationId smallint,
	batchId int)
GO
