CREATE PROCEDURE get_ItemCode_CatalogueCode_on_item_name(@pItem varchar(75)) as select top 1 igcode+convert(varchar,im.itemId) 'ItemCode',ib.partNo from ItemsMaster im join itemsgroup ig on im.igid=ig.igId JOIN itemsSub ib ON im.prodId=ib.prodId where item=@pItem
GO
