CREATE TABLE closingStock(prodId int)
GO
