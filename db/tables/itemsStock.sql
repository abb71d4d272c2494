CREATE TABLE itemsStock(
	locationId int,
	stockA float,
	igId int CONSTRAINT DF__itemsStock__igId__79E8D67C DEFAULT 0,
	itemId int,
	opStock float,
	reorder float,
	shelflocationId smallint,
	damage varchar(100),
	damageA varchar(100),
	opStockA float,
	stock float,
	batchId int,
	curStock float,
	stockValue float)
GO
