CREATE TABLE miselanias(
	entries varchar(100),
	entryValue varchar(200))
GO
