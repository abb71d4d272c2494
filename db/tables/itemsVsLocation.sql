CREATE TABLE itemsVsLocation(itemId int,igId int,locationId smallint)
GO
