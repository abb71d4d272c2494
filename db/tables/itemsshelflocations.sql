CREATE TABLE itemsshelflocations(
	locationId int,
	shelflocationId int IDENTITY(1,1),
	shelfLocation varchar(100))
GO
