CREATE PROCEDURE delete_Items_list_on_supplier_commodity(@pCommodity varchar(50),@pSupplier varchar(100)) AS
declare @pAccId smallint
set @pAccId=(select accId from customers where customer=@pSupplier)
delete from itemsVsSupplier where accId=@pAccId and prodId in(select im.prodId from itemsMaster im join itemsGroup ig on im.igId=ig.igId join commodities cy on ig.cyId=cy.cyId where cy.commodity=@pCommodity)
select @pAccId
GO
