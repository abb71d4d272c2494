CREATE TABLE woPurchaseRequestSub(
	quantity varchar(100),
	itemId int,
	igid int,
	srcId int,
	locationId smallint,
	rate float,
	slNo smallint,
	batchId int,
	duration float)
GO
