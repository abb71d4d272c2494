CREATE TABLE serviceSub(
	srId int,
	ssId int)
GO
