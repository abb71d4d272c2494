-- Beds with a stay running at the given date and hour that is not vacated are occupied (N).
CREATE PROCEDURE update_vacant_status(@pCurrentDate smalldatetime,@pCurrentTime int) AS
UPDATE beds SET vacant='N' WHERE EXISTS(SELECT brId FROM bedRegister br WHERE br.bedId=beds.bedId AND ISNULL(br.Vacated,'N')<>'Y' AND (br.fromDate<@pCurrentDate OR (br.fromDate=@pCurrentDate AND br.fromtime<=@pCurrentTime)) AND (br.toDate>@pCurrentDate OR (br.toDate=@pCurrentDate AND br.toTime>@pCurrentTime)))
GO
