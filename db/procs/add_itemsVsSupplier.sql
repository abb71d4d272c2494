CREATE PROCEDURE add_itemsVsSupplier(@pItemId int,@pIgId int,@pAccId smallint) AS
insert into itemsVsSupplier(prodId,accId) values(@pItemId,@pAccId)
GO
