CREATE TABLE itemsCatelogOldcode(itemId int,igId int,oldCode varchar(50))
GO
