CREATE TABLE pOrderSub(
	quantity FLOAT,
	batchId INT,
	igId int,
	itemId int,
	locationId SMALLINT,
	rate FLOAT,
	slNo SMALLINT,
	srcId INT,
	viaSrcId int)
GO
