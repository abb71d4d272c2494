CREATE TABLE itemsStock(
	itemId int,
	igId int CONSTRAINT DF__itemsStock__igId__79E8D67C DEFAULT 0,
	locationId smallint,
	opStock float,
	stock float DEFAULT 0,
	opStockA float,
	stockA float DEFAULT 0,
	damage float,
	damageA float,
	reorder float,
	shelflocationId smallint)
GO
