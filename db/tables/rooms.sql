CREATE TABLE rooms(
	roomId int IDENTITY(1,1),
	roomNo varchar(100),
	blockId int,
	categoryId int)
GO
