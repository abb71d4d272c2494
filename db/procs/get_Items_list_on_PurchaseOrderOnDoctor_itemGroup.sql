-- Purchase Order's Order Vs Doctor page: the category's products, each with the doctor's mark in column 6
-- (Y when itemsVsPurOrderByDr holds it for the doctor). Columns 1 and 2 are read back on save; 1, 2, 7 and 8 are hidden.
CREATE PROCEDURE get_Items_list_on_PurchaseOrderOnDoctor_itemGroup(@pItemGroup varchar(50),@pEmployeeId smallint) AS
select 0 'S#',im.prodId,im.igId,ig.igCode+convert(varchar,im.itemId) 'Code',im.item 'Product Name',ig.itemGroup 'Category',case when vd.doctorId is null then 'N' else 'Y' end 'Type[Y/N]',u.unit 'Unit',@pEmployeeId 'employeeId'
from itemsMaster im join itemsGroup ig on im.igId=ig.igId left join units u on im.unitId=u.unitId
left join itemsVsPurOrderByDr vd on vd.prodId=im.prodId and vd.doctorId=@pEmployeeId
where ig.itemGroup=@pItemGroup order by im.item
GO
