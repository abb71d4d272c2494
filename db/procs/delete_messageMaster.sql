CREATE PROCEDURE delete_messageMaster(@pMessageAction varchar(100),@pStage smallint,@pSrcId int,@pLocationId smallint) AS
DELETE FROM messageMaster WHERE messageAction=@pMessageAction AND stage=@pStage AND srcId=@pSrcId AND locationId=@pLocationId
GO
