-- The current admission of a patient (the latest one not discharged), for the cash counter.
CREATE PROCEDURE select_ipDetails_on_patientId(@pPatientId int) AS
SELECT TOP 1 ir.ipId,ir.ipNo,ir.admittedDate,ir.admittedTime,ir.balance,ir.roomDetails FROM ipRegister ir WHERE ir.patientId=@pPatientId AND ir.dischargeDate IS NULL ORDER BY ir.ipId DESC
GO
