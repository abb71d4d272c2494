CREATE PROCEDURE select_categories_all AS SELECT categoryId,category FROM categories ORDER BY category
GO
