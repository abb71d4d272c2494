CREATE TABLE rentitemsStock2(
	code varchar(100),
	curstock float,
	fstatus char(1),
	itemId int,
	locationId int,
	opstock float,
	remarks varchar(100),
	rent float,
	stockId int)
GO
