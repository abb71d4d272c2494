CREATE TABLE coverages(
	cardNo varchar(100))
GO
