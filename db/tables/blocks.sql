CREATE TABLE blocks(
	blockId int IDENTITY(1,1),
	block varchar(100))
GO
