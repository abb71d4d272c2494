-- Purchase Request, reopening a request: the work order's WoValadiyaSub row; the screen reads columns 9, 10 and 11
-- (who, on which date, at what time) when there is one.
CREATE PROCEDURE WoValadiyaSub_on_wosrcId_locationId(@pWoSrcId int,@pLocationId smallint,@pDc tinyint=2) AS
SELECT s.woSrcId,s.locationId,s.employeeId,s.fdate,s.ftime,s.remarks,s.lmyUserId,s.lmyDateId,e.employeeNo,e.employee,convert(varchar,s.fdate,103) 'Date',s.ftime 'Time' FROM WoValadiyaSub s LEFT JOIN employees e ON s.employeeId=e.employeeId WHERE s.woSrcId=@pWoSrcId AND s.locationId=@pLocationId
GO
