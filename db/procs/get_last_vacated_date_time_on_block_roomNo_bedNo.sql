-- The end of the latest stay booked on a bed (none when the bed was never allotted).
CREATE PROCEDURE get_last_vacated_date_time_on_block_roomNo_bedNo(@pBlock varchar(100),@pRoomNo varchar(15),@pBedNo int) AS
SELECT TOP 1 br.toDate,br.toTime FROM bedRegister br JOIN beds b ON br.bedId=b.bedId JOIN rooms r ON b.roomId=r.roomId JOIN blocks bl ON r.blockId=bl.blockId WHERE bl.block=@pBlock AND r.roomNo=@pRoomNo AND b.bedNo=@pBedNo ORDER BY br.toDate DESC,br.toTime DESC
GO
