CREATE TABLE woStatus(
	fstatus2 varchar(100),
	statusId int,
	fstatus char(1))
GO
