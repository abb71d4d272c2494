CREATE TABLE feeStatus(
	acronym varchar(100),
	statusId int)
GO
