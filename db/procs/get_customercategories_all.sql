CREATE PROCEDURE get_customercategories_all AS
SELECT catId,fcategory 'category' FROM accountCategories ORDER BY fcategory
GO
