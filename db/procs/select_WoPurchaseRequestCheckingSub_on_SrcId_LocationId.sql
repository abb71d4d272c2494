CREATE PROCEDURE select_WoPurchaseRequestCheckingSub_on_SrcId_LocationId(@pSrcId int,@pLocationId smallint) AS
SELECT e.employeeNo,e.employee,convert(varchar,s.fdate,103) 'fdate',s.ftime,s.remarks,s.approved FROM WoPurchaseRequestCheckingSub s LEFT JOIN employees e ON s.employeeId=e.employeeId WHERE s.srcId=@pSrcId AND s.locationId=@pLocationId
GO
