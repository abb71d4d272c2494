CREATE PROCEDURE select_woPurchaseRequestMaster_on_SrcId_LocationId(@pSrcId int,@pLocationId smallint) AS
SELECT e.employeeNo,e.employee,convert(varchar,m.fdate,103) 'fdate',m.ftime,m.priority,m.remarks,convert(varchar,m.deliveryDate,103) 'deliverydate',m.deliveryFull 'deliveryfull',m.wareHouse 'location',m.reason,m.supplier 'account',NULL 'poEntries',m.fstatus,convert(varchar,m.statusDate,103) 'statusDate' FROM WoPurchaseRequestMaster m LEFT JOIN employees e ON m.employeeId=e.employeeId WHERE m.srcId=@pSrcId AND m.locationId=@pLocationId
GO
