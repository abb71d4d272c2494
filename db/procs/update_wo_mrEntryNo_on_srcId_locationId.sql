-- The work order's own count of its requests (mrEntryNo) went with the layout that the step at 110
-- (DbModule3.Step45.cs) replaced; the next request number is counted from the requests themselves
-- (get_next_wo_mrEntryNo_on_srcId_locationId), so a new request leaves the order as it is.
CREATE PROCEDURE update_wo_mrEntryNo_on_srcId_locationId(@pSrcId int,@pLocationId smallint) AS
RETURN
GO
