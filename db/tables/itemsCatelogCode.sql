CREATE TABLE itemsCatelogCode(
	catelogCode varchar(100),
	itemId int,
	igid int)
GO
