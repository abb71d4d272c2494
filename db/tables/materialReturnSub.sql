CREATE TABLE materialReturnSub(
	fdate smalldatetime,
	locationId int,
	srcId int,
	itemId int,
	igid int)
GO
