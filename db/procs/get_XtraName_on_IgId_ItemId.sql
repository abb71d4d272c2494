CREATE PROCEDURE get_XtraName_on_IgId_ItemId(@pProdId int) as select xtraName from itemsXtranames where prodId=@pProdId
GO
