-- Adds an admission (ipId 0: the next ipId) or edits one; the status and department by name.
-- Returns the ipId.
CREATE PROCEDURE add_edit_ipRegister(@pIpId int,@pIpNo varchar(100),@pPatientId int,@pAdmittedDate smalldatetime,@pAdmittedTime int,@pInDoctorId smallint,@pStatus varchar(50),@pRemarks varchar(100),@pCategory varchar(50),@pLmyUserId int,@pLmyDateId int) AS
DECLARE @pStatusId int,@pCategoryId int
SET @pStatusId=(SELECT statusId FROM patientStatus WHERE fstatus=@pStatus)
SET @pCategoryId=ISNULL((SELECT categoryId FROM categories WHERE category=@pCategory),0)
IF @pIpId=0
BEGIN
SET @pIpId=(SELECT ISNULL(MAX(ipId),0)+1 FROM ipRegister)
SET IDENTITY_INSERT ipRegister ON
INSERT INTO ipRegister(ipId,patientId,ipNo,admittedDate,admittedTime,Remarks,balance,categoryId,inDoctorId,statusId) VALUES(@pIpId,@pPatientId,@pIpNo,@pAdmittedDate,@pAdmittedTime,@pRemarks,0,@pCategoryId,@pInDoctorId,@pStatusId)
SET IDENTITY_INSERT ipRegister OFF
END
ELSE
UPDATE ipRegister SET admittedDate=@pAdmittedDate,admittedTime=@pAdmittedTime,Remarks=@pRemarks,categoryId=@pCategoryId,inDoctorId=@pInDoctorId,statusId=@pStatusId WHERE ipId=@pIpId
SELECT @pIpId
GO
