CREATE PROCEDURE delete_collection_register_on_crId(@pCrId int) AS
DELETE FROM collectionRegister WHERE crId=@pCrId
DELETE FROM journal WHERE srcId=@pCrId
DELETE FROM sources WHERE srcId=@pCrId
GO
