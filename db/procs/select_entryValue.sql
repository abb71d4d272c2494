CREATE PROCEDURE select_entryValue(@pFEntry varchar(50)) AS
SELECT entryValue FROM registryTable WHERE fentry=@pFEntry
GO
