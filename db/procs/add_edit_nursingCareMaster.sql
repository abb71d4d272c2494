-- The nurse's chart of a patient for a day (one row a patient, day and nurse): made once, its
-- remarks and duty caption rewritten on every save; gives its ncId.
CREATE PROCEDURE add_edit_nursingCareMaster(@pPatientId int,@pIpId int,@pdate smalldatetime,@pEmployeeId int,@pLmyUserId int,@pLmyDateId int,@pRemarks varchar(200),@pDutyCaption varchar(50)) AS
DECLARE @pNcId int
SET @pNcId=(SELECT MAX(ncId) FROM nursingCareMaster WHERE patientId=@pPatientId AND fdate=@pdate AND employeeId=@pEmployeeId)
IF @pNcId IS NULL
BEGIN
INSERT INTO nursingCareMaster(patientId,ipId,fdate,employeeId,remarks,dutyCaption,lmyUserId,lmyDateId) VALUES(@pPatientId,@pIpId,@pdate,@pEmployeeId,@pRemarks,@pDutyCaption,@pLmyUserId,@pLmyDateId)
SET @pNcId=(SELECT @@IDENTITY)
END
ELSE
UPDATE nursingCareMaster SET ipId=@pIpId,remarks=@pRemarks,dutyCaption=@pDutyCaption,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId WHERE ncId=@pNcId
SELECT @pNcId
GO
