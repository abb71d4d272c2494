CREATE TABLE itemsShelfLocations(
	locationId int,
	shelflocationId int,
	shelfLocation varchar(100),
	igId int,
	prodId int)
GO
