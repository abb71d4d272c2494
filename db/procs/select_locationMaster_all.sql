CREATE PROCEDURE select_locationMaster_all AS SELECT locationId,location FROM locationMaster ORDER BY locationId
GO
