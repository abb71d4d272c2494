CREATE TABLE miselanias(
	entries varchar(100),
	entryValue float)
GO
