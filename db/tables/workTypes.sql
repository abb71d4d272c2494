CREATE TABLE workTypes(
	worktypeId int IDENTITY(1,1),
	worktype varchar(100),
	worktypex varchar(100))
GO
