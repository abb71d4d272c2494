CREATE TABLE empStatus(
	srcId int IDENTITY(1,1),
	statusId int,
	statuse varchar(100))
GO
