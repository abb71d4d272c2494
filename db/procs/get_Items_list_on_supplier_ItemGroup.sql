CREATE PROCEDURE get_Items_list_on_supplier_ItemGroup(@pItemGroup varchar(50),@pSupplier varchar(100)='NA',@pLocationId smallint=1) AS
declare @pAccId smallint
set @pAccId=(select accId from customers where customer=@pSupplier)
select 0 'S#',im.prodId,im.igId,im.item 'Product Name',ig.itemGroup 'Category',case when vs.accId is null then '' else 'Y' end 'Type[Y/N]',ig.igCode+convert(varchar,im.itemId) 'Code',u.unit 'Unit'
from itemsMaster im join itemsGroup ig on im.igId=ig.igId left join units u on im.unitId=u.unitId
left join itemsVsSupplier vs on vs.prodId=im.prodId and vs.accId=@pAccId
where ig.itemGroup=@pItemGroup order by im.item
GO
