-- The customer and supplier categories under the name the sales settings and the purchases read
-- (catId, category): the categories of the accounts that customers and suppliers are, as
-- get_customercategories_all reads them from accountCategories.
CREATE VIEW customerCategories AS SELECT catId,fcategory 'category' FROM accountCategories
GO
