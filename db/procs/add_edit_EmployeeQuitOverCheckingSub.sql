CREATE PROCEDURE add_edit_EmployeeQuitOverCheckingSub(@pSrcId int,@pLocationId smallint,@pEmployeeId smallint,@pFdate smalldatetime,@pFtime varchar(10),@pLmyUserId smallint,@plmydateId int,@pRemarks varchar(400),@pApproved char(1),@pAdd char(1)='Y',@pStatus char(20)='NA') AS
IF @pAdd='Y'
BEGIN
 INSERT INTO EmployeeQuitOverCheckingSub(srcId,locationId,employeeId,fdate,ftime,approved,remarks,lmyUserId,lmyDateId) VALUES(@pSrcId,@pLocationId,@pEmployeeId,@pFdate,@pFtime,@pApproved,@pRemarks,@pLmyUserId,@plmydateId)
END
ELSE
BEGIN
 UPDATE EmployeeQuitOverCheckingSub SET employeeId=@pEmployeeId,fdate=@pFdate,ftime=@pFtime,approved=@pApproved,remarks=@pRemarks,lmyUserId=@pLmyUserId,lmyDateId=@plmydateId WHERE srcId=@pSrcId AND locationId=@pLocationId
END
GO
