-- The insurance cards that a patient holds under a policy in force on a date.
CREATE PROCEDURE get_cardNo_etc_on_patientId_date_service(@pPatientId int,@pDate smalldatetime,@pService varchar(25),@pTypeId int) AS
SELECT c.cardNo FROM coverages c JOIN policyMaster pm ON c.pmId=pm.pmId WHERE c.patientId=@pPatientId AND @pDate BETWEEN pm.fromDate AND pm.toDate
GO
