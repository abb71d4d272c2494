-- The places by name, for the place pickers (read by column place).
CREATE PROCEDURE select_places_all AS
SELECT placeId,place FROM places ORDER BY place
GO
