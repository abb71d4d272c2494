-- The bed an admission holds now (its latest stay not vacated): room and bed, from when to when,
-- and the rent of its room's category.
CREATE PROCEDURE select_current_RoomDetails_on_ipId(@pIpId int,@pCurrentDate smalldatetime,@pCurrentTime int) AS
SELECT TOP 1 'Room:'+ISNULL(r.roomNo,'')+' Bed:'+ISNULL(b.bedNo,'') 'RoomDetails',CONVERT(varchar,br.fromDate,103) 'From',CONVERT(varchar,ISNULL(br.toDate,@pCurrentDate),103) 'To',ISNULL(rc.rent,0) 'Rent' FROM bedRegister br LEFT JOIN beds b ON br.bedId=b.bedId LEFT JOIN rooms r ON b.roomId=r.roomId LEFT JOIN roomcategories rc ON r.categoryId=rc.categoryId WHERE br.ipId=@pIpId AND ISNULL(br.Vacated,'N')<>'Y' ORDER BY br.brId DESC
GO
