-- Whether a bed is free for a period: status Y when no stay that is not vacated overlaps it,
-- else N with the ipId of the overlapping stay.
CREATE PROCEDURE get_allotment_status(@pBlock varchar(100),@pCategory varchar(50),@pRoomNo varchar(15),@pBedNo smallint,@pFromDate smalldatetime,@pFromTime tinyint,@pToDate smalldatetime,@pToTime tinyint) AS
DECLARE @pIpId int
SET @pIpId=(SELECT TOP 1 br.ipId FROM bedRegister br JOIN beds b ON br.bedId=b.bedId JOIN rooms r ON b.roomId=r.roomId JOIN blocks bl ON r.blockId=bl.blockId WHERE bl.block=@pBlock AND r.roomNo=@pRoomNo AND b.bedNo=@pBedNo AND ISNULL(br.Vacated,'N')<>'Y' AND (br.fromDate<@pToDate OR (br.fromDate=@pToDate AND br.fromtime<@pToTime)) AND (br.toDate>@pFromDate OR (br.toDate=@pFromDate AND br.toTime>@pFromTime)))
IF @pIpId IS NULL SELECT 'Y' 'status',0 'ipId' ELSE SELECT 'N' 'status',@pIpId 'ipId'
GO
