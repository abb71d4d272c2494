CREATE TABLE pobs(
	pobId int IDENTITY(1,1),
	pob varchar(100))
GO
