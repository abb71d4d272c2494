CREATE TABLE contents(
	contentId int IDENTITY(1,1),
	fcontent varchar(100) UNIQUE,
	igid int)
GO
