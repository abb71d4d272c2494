CREATE PROCEDURE update_employeeQuitRegister_status_on_srcId_locaionId(@pSrcId int,@pLocationId smallint,@pStatus varchar(25),@pStatusdate smalldatetime) AS
IF NOT EXISTS(SELECT * FROM leaveStatus WHERE fstatus=@pStatus)
 INSERT INTO leaveStatus(statusId,fstatus) SELECT ISNULL(MAX(statusId),0)+1,@pStatus FROM leaveStatus
UPDATE employeeQuitRegister SET statusId=(SELECT statusId FROM leaveStatus WHERE fstatus=@pStatus),statusdate=@pStatusdate WHERE srcId=@pSrcId
GO
