CREATE PROCEDURE update_entryValue(@pFEntry varchar(50),@pEntryValue varchar(200)) AS IF EXISTS(SELECT fentry FROM registryTable WHERE fentry=@pFEntry) UPDATE registryTable SET entryValue=@pEntryValue WHERE fentry=@pFEntry ELSE INSERT INTO registryTable(fentry,entryValue) VALUES(@pFEntry,@pEntryValue)
GO
