CREATE TABLE maritalStatus(
	mgStatusId int,
	mgStatus float)
GO
