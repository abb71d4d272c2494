CREATE TABLE itemsRemarks(
	itemId int,
	igid int,
	remarks varchar(200),
	CONSTRAINT pqr PRIMARY KEY(itemId,igId))
GO
