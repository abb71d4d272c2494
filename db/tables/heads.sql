CREATE TABLE heads(
	headId int IDENTITY(1,1),
	head varchar(100),
	headType varchar(100),
	dualHeadId int,
	mainHeadId int,
	slno int)
GO
