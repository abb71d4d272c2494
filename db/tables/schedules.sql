CREATE TABLE schedules(scheduleId smallint IDENTITY(1,1),scheduleWithEntryNo varchar(50) PRIMARY KEY,salesTax float,hsnCode varchar(50))
GO
