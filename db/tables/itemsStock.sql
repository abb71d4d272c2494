CREATE TABLE itemsStock(
	itemId int,
	igId int CONSTRAINT DF__itemsStock__igId__79E8D67C DEFAULT 0,
	locationId smallint,
	opStock float,
	stock float,
	opStockA float,
	stockA float,
	damage float,
	damageA float,
	reorder float,
	shelflocationId smallint)
GO
