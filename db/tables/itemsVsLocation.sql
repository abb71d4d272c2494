CREATE TABLE itemsVsLocation(
	remarks varchar(100))
GO
