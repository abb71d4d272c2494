CREATE PROCEDURE remove_purReturnMaster_on_srcId(@pSrcId int,@pLocationId smallint) as delete from journal where srcId=@pSrcId and LocationId=@pLocationId delete from sources where srcId=@pSrcId and LocationId=@pLocationId  delete from purReturnSub where srcId=@pSrcId and LocationId=@pLocationId delete from purReturnMaster where srcId=@pSrcId and LocationId=@pLocationId
GO
