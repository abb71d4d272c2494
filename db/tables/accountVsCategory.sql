CREATE TABLE accountVsCategory(
	catId smallint,
	rpAccount char(1),
	accId smallint)
GO
