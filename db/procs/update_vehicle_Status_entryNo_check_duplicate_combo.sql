-- A vehicle billed on its job card: 'N' when the vehicle's last job card has no bill of the kind
-- (@pAccount) yet, after which the card takes the status and this bill and the number series
-- @pFEntry moves on to @pEntryValue; otherwise the number of the bill already made on it.
CREATE PROCEDURE update_vehicle_Status_entryNo_check_duplicate_combo(@pVehicleId int,@pStatus varchar(50),@pStatusDate smalldatetime,@pFEntry varchar(50),@pEntryValue varchar(50),@pLocationId smallint,@pSrcId int,@pAccount tinyint=1) AS
declare @pEntryNo varchar(50),@pCardId int
set @pCardId=(select max(srcId) from vehiclejobCards where vehicleId=@pVehicleId)
set @pEntryNo=(select sm.entryNo from vehiclejobCards vj join salesMaster sm on vj.billSrcId=sm.srcId where vj.srcId=@pCardId and sm.srcId<>@pSrcId and sm.account=@pAccount and sm.cancel=0)
if @pEntryNo is not null
begin
select @pEntryNo
return
end
update vehiclejobCards set statusId=(select statusId from serviceStatus where fstatus=@pStatus),statusDate=@pStatusDate,billSrcId=@pSrcId where srcId=@pCardId
update locations set entryValue=@pEntryValue where fentry=@pFEntry and locationId=@pLocationId
select 'N'
GO
