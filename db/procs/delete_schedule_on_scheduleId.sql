CREATE PROCEDURE delete_schedule_on_scheduleId(@pScheduleId smallint) AS DELETE FROM schedules WHERE scheduleId=@pScheduleId
GO
