CREATE TABLE relations(
	relationId int IDENTITY(1,1),
	relation varchar(100),
	co varchar(10))
GO
