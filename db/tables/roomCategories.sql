CREATE TABLE roomCategories(
	category VARCHAR(50),
	categoryId smallint,
	treatment char(1),
	rent float)
GO
