CREATE PROCEDURE update_masterEntries(@pFentry VARCHAR(50),@pEntryValue VARCHAR(40),@pLocationId SMALLINT,@pSlNoStartAt SMALLINT=1) AS UPDATE locations SET entryValue=@pEntryValue,slNoStartAt=@pSlNoStartAt WHERE fEntry=@pFentry and locationid=@pLocationId
GO
