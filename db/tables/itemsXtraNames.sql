CREATE TABLE itemsXtraNames(
	XtraName NVARCHAR(398),
	itemId int,
	igid int)
GO
