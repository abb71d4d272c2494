CREATE PROCEDURE delete_itemsGroup(@pIgId int) AS DELETE FROM schedulesWef WHERE igId=@pIgId DELETE FROM itemsGroup WHERE igId=@pIgId
GO
