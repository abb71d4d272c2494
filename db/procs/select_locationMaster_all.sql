CREATE PROCEDURE select_locationMaster_all AS SELECT 0 'S#',locationId,location,faddress FROM locationMaster ORDER BY locationId
GO
