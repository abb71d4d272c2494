CREATE TABLE coverages(
	cardNo varchar(100),
	pmId int)
GO
