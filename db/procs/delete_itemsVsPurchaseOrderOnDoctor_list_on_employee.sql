CREATE PROCEDURE delete_itemsVsPurchaseOrderOnDoctor_list_on_employee(@pItemGroup varchar(50),@pEmployeeId smallint) AS
delete from itemsVsPurOrderByDr where doctorId=@pEmployeeId and prodId in(select im.prodId from itemsMaster im join itemsGroup ig on im.igId=ig.igId where ig.itemGroup=@pItemGroup)
GO
