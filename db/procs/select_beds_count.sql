-- The beds of a room in a block; vacant A counts them all, else those with that flag.
CREATE PROCEDURE select_beds_count(@pRoomNo varchar(15),@pBlock varchar(100),@pVacant varchar(1)) AS
SELECT COUNT(*) FROM beds b JOIN rooms r ON b.roomId=r.roomId JOIN blocks bl ON r.blockId=bl.blockId WHERE r.roomNo=@pRoomNo AND bl.block=@pBlock AND (@pVacant='A' OR b.vacant=@pVacant)
GO
