CREATE TABLE divisions(
	divisionId int IDENTITY(1,1),
	division varchar(100),
	slNo int)
GO
