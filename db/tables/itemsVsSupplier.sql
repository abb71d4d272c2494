CREATE TABLE itemsVsSupplier(
	itemId int,
	igid int,
	accId int,
	CONSTRAINT PK__itemsVsSupplier__7DF95E82 PRIMARY KEY(itemId,igId,accId))
GO
