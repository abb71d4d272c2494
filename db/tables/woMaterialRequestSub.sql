CREATE TABLE woMaterialRequestSub(
	itemId int,
	igid int)
GO
