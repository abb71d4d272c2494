CREATE TABLE schedules(
	scheduleId int IDENTITY(1,1),
	salesTax float,
	scheduleWithEntryNo varchar(100),
	igId int,
	shelflocation varchar(100),
	shelflocationId int)
GO
