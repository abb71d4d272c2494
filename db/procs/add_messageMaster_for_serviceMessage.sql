CREATE PROCEDURE add_messageMaster_for_serviceMessage(@pMessage varchar(500),@pFromdate smalldatetime,@pCreatorId smallint,@pLmyUserId smallint,@pLmyDateId int,@pMessageAction varchar(100),@pStage smallint,@pSrcId int,@pLocationId smallint,@pFormName varchar(200)='NA') AS
INSERT INTO messageMaster(message,fromDate,creatorId,lmyUserId,lmyDateId,messageAction,stage,srcId,locationId,formName) VALUES(@pMessage,@pFromdate,@pCreatorId,@pLmyUserId,@pLmyDateId,@pMessageAction,@pStage,@pSrcId,@pLocationId,@pFormName)
GO
