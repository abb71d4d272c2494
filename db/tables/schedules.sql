CREATE TABLE schedules(scheduleId smallint IDENTITY(1,1),scheduleWithEntryNo varchar(50),salesTax float,schedule varchar(50))
GO
