CREATE PROCEDURE delete_collection_register_on_crId(@pCrId int,@pJournalAlso char(1)='Y') AS
DELETE FROM collectionRegister WHERE crId=@pCrId
IF @pJournalAlso='Y'
BEGIN
 DELETE FROM journal WHERE srcId=@pCrId
 DELETE FROM sources WHERE srcId=@pCrId
END
GO
