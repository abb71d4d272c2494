CREATE TABLE relations(
	relationId int IDENTITY(1,1),
	relation varchar(100))
GO
