CREATE TABLE woPurchaseRequestSub(
	quantity varchar(100),
	itemId int,
	igid int)
GO
