CREATE TABLE projects(
	projectId int IDENTITY(1,1),
	project varchar(100))
GO
