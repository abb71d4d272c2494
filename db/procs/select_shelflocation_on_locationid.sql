CREATE PROCEDURE select_shelflocation_on_locationid(@pLocationId int) AS SELECT shelflocationId,shelfLocation FROM itemsshelflocations WHERE locationId=@pLocationId ORDER BY shelfLocation
GO
