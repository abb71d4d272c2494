CREATE TABLE itemsshelflocations(
	locationId int,
	shelflocationId int,
	shelfLocation varchar(100),
	igId int,
	prodId int)
GO
