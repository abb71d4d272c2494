CREATE TABLE cashNames(
	srcId int,
	fname nvarchar(396),
	mobile varchar(15),
	tin varchar(15),
	locationId SMALLINT,
	Email varchar(100),
	account int,
	cst varchar(100),
	edNo varchar(100),
	fax varchar(100),
	phone varchar(15),
	viaSrcId int)
GO
