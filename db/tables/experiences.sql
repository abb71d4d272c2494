CREATE TABLE experiences(
	experienceId int IDENTITY(1,1),
	experience varchar(100))
GO
