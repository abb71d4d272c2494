CREATE TABLE serviceBillHeader(
	bhId int)
GO
