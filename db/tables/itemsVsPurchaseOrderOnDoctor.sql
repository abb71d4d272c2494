CREATE TABLE itemsVsPurchaseOrderOnDoctor(
	remarks varchar(100))
GO
