CREATE TABLE itemCessRate(
	rate float,
	igId int,
	wef varchar(100),
	scheduleId int)
GO
