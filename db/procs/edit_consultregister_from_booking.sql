CREATE PROCEDURE edit_consultregister_from_booking(@pPatientId int,@pDutyDate smalldatetime,@pTempr float,@pWeight float) AS
UPDATE consultRegister SET tempr=@pTempr,Weight=@pWeight WHERE patientId=@pPatientId AND dutyDate=@pDutyDate
UPDATE patients SET tempr=@pTempr,weight=@pWeight WHERE patientId=@pPatientId
GO
