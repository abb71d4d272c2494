CREATE PROCEDURE update_entryNo_on_locationId(@pFEntry varchar(50),@pEntryValue varchar(50),@pLocationId smallint) AS
UPDATE locations SET entryValue=@pEntryValue WHERE fentry=@pFEntry AND locationId=@pLocationId
GO
