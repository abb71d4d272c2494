CREATE PROCEDURE update_beds(@pBedNo int,@pRoomNo varchar(15),@pBlock varchar(100),@pVacant char(1)) AS
UPDATE beds SET vacant=@pVacant WHERE bedNo=@pBedNo AND roomId=(SELECT r.roomId FROM rooms r JOIN blocks bl ON r.blockId=bl.blockId WHERE r.roomNo=@pRoomNo AND bl.block=@pBlock)
GO
