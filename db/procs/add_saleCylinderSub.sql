-- A gas cylinder issued on a bill: its line on the bill, and the cylinder now out on this bill with
-- the given status (its earlier bill and status kept to go back to). With @pSa '0' (no stock
-- posted, as estimates) the cylinder stays where it is.
CREATE PROCEDURE add_saleCylinderSub(@pSrcId int,@pSlNo int,@pCylId int,@pStatusId smallint,@pSa char(1)='1') AS
insert into saleCylinderSub(srcId,slNo,cylId) values(@pSrcId,@pSlNo,@pCylId)
if @pSa='1'
begin
update cylinderMaster set oldSrcId=srcId,oldStatusId=statusId,srcId=@pSrcId,statusId=@pStatusId where cylId=@pCylId
end
GO
