CREATE TABLE accountCategories(
	fcategory varchar(100),
	catId int)
GO
