CREATE PROCEDURE select_vacant_beds(@pRoomNo varchar(15),@pBlock varchar(100),@pVacant char(1)) AS
SELECT b.bedId,b.bedNo FROM beds b JOIN rooms r ON b.roomId=r.roomId JOIN blocks bl ON r.blockId=bl.blockId WHERE r.roomNo=@pRoomNo AND bl.block=@pBlock AND b.vacant=@pVacant ORDER BY b.bedNo
GO
