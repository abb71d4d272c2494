CREATE TABLE cylinderStatus(
	fstatus char(1),
	statusId int)
GO
