CREATE TABLE materialIssuesub(
	fdate smalldatetime,
	igId int,
	itemId int,
	locationId int,
	quantity varchar(100),
	srcId int)
GO
