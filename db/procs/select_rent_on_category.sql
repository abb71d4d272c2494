CREATE PROCEDURE select_rent_on_category(@category varchar(50)) AS SELECT rent FROM roomcategories WHERE category=@category
GO
