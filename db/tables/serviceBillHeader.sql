CREATE TABLE serviceBillHeader(
	bhId int,
	entryvalue float)
GO
