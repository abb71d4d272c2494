-- Where a patient's payment page starts: the date of the patient's current admission (else the
-- registration date) and the balance brought to it.
CREATE PROCEDURE get_Collection_cutOffDate_op_balance_on_patientId_for_paymentPage(@pPatientId int) AS
SELECT ISNULL((SELECT TOP 1 ir.balance FROM ipRegister ir WHERE ir.patientId=@pPatientId AND ir.dischargeDate IS NULL ORDER BY ir.ipId DESC),0) 'opBalance',
 CONVERT(varchar,ISNULL((SELECT TOP 1 ir.admittedDate FROM ipRegister ir WHERE ir.patientId=@pPatientId AND ir.dischargeDate IS NULL ORDER BY ir.ipId DESC),p.regDate),106) 'cutOffDate'
FROM patients p WHERE p.patientId=@pPatientId
GO
