CREATE TABLE WoPurchaseRequestMaster(
	entryNo varchar(100),
	srcId int)
GO
