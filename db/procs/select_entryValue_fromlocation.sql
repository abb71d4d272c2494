-- The counter of a location that DbModule.getEntryNo reads by its column name entryValue.
CREATE PROCEDURE select_entryValue_fromlocation(@pFentry varchar(25),@pLocationId int) AS
SELECT entryValue FROM locations WHERE fentry=@pFentry AND locationId=@pLocationId
GO
