-- The doctor's prescription for the patient on the date: the one made before loses its medicines
-- (they are written afresh), a new one gets the next pmId as its number; returns the pmId.
CREATE PROCEDURE add_edit_prescriptionMaster(@pPatientId int,@pDoctorId int,@pDate smalldatetime,@pRemarks varchar(100)) AS
DECLARE @pPmId int
SET @pPmId=(SELECT TOP 1 pmId FROM prescriptionMaster WHERE patientId=@pPatientId AND doctorId=@pDoctorId AND prescriptionDate=@pDate)
IF @pPmId IS NULL
BEGIN
SET @pPmId=ISNULL((SELECT MAX(pmId) FROM prescriptionMaster),0)+1
SET IDENTITY_INSERT prescriptionMaster ON
INSERT INTO prescriptionMaster(patientId,doctorId,entryNo,pmId,Remarks,issued,prescriptionDate) VALUES(@pPatientId,@pDoctorId,CONVERT(varchar,@pPmId),@pPmId,@pRemarks,'N',@pDate)
SET IDENTITY_INSERT prescriptionMaster OFF
END
ELSE
BEGIN
DELETE FROM prescriptionSub WHERE pmId=@pPmId
UPDATE prescriptionMaster SET Remarks=@pRemarks WHERE pmId=@pPmId
END
SELECT @pPmId
GO
