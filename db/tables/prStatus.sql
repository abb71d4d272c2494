CREATE TABLE prStatus(
	fstatus char(1),
	statusId int)
GO
