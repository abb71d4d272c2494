CREATE TABLE serviceGroups(
	groupId int,
	serviceGroup varchar(100))
GO
