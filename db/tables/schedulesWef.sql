CREATE TABLE schedulesWef(
	scheduleId smallint,
	wef smalldatetime,
	IgId int,
	fentry varchar(100))
GO
