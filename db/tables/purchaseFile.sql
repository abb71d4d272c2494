CREATE TABLE purchaseFile(
	srcId int,
	fFilename varchar(100),
	imagefile varchar(100),
	locationId int,
	pr float)
GO
