CREATE TABLE types(
	typeId int IDENTITY(1,1),
	tipe varchar(100))
GO
