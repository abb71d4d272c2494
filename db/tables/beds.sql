CREATE TABLE beds(
	bedId int IDENTITY(1,1),
	roomId int,
	BedNo varchar(100),
	vacant varchar(100))
GO
