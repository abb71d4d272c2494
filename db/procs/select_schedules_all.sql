CREATE PROCEDURE select_schedules_all AS SELECT 0 'S#',scheduleId,scheduleWithEntryNo 'Schedule',salesTax 'Tax %',hsnCode 'HSN Code' FROM schedules ORDER BY scheduleWithEntryNo
GO
