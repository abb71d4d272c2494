CREATE TABLE religions(
	religionId int IDENTITY(1,1),
	religion varchar(100))
GO
