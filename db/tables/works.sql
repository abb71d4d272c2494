CREATE TABLE works(
	remarks varchar(100))
GO
