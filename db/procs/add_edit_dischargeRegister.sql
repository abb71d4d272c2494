-- The discharge summary of the stay with the given IP#, added or replaced; the stay and the
-- patient take its status (by name, Discharged being 49) from the discharge date and hour, the
-- stay keeps the patient's balance then (charges less discounts and insurance, less what was paid),
-- which the discharge register shows, and the stay is entered in discharges, which the discharge
-- page of the bill deletes when it takes a discharge back.
CREATE PROCEDURE add_edit_dischargeRegister(@pIpNo varchar(25),@pDoctorId int,@pStatus varchar(50),@pDischargeDate smalldatetime,@pDischargeTime int,@pFollowUpDate smalldatetime,
 @pFinalDiagnosis varchar(1000),@pRemarks varchar(1000),@pSurgeryDate varchar(50),@pLabReport varchar(4000),@pClinicalFindings varchar(4000),@pCheckupReport varchar(4000),@pTreatment varchar(4000),
 @pDisDiagnosis varchar(4000),@pDisProcedure varchar(4000),@pConsultation varchar(4000),@pOthers varchar(4000),@pDisCondition varchar(4000),@pDisMedicines varchar(4000),@pDisAdvice varchar(4000),@pLmyUserId int) AS
DECLARE @ipId int, @patientId int, @statusId int
SELECT @ipId=ipId,@patientId=patientId FROM ipRegister WHERE ipNo=@pIpNo
SELECT @statusId=statusId FROM patientStatus WHERE fstatus=@pStatus
DELETE FROM dischargeRegister WHERE ipId=@ipId
INSERT INTO dischargeRegister(ipId,doctorId,statusId,dischargeDate,dischargeTime,followUpDate,surgeryDate,finalDiagnosis,remarks,labReport,clinicalFindings,checkupReport,treatment,disDiagnosis,disProcedure,consultation,others,disCondition,disMedicines,disAdvice,lmyUserId)
 VALUES(@ipId,@pDoctorId,@statusId,@pDischargeDate,@pDischargeTime,@pFollowUpDate,@pSurgeryDate,@pFinalDiagnosis,@pRemarks,@pLabReport,@pClinicalFindings,@pCheckupReport,@pTreatment,@pDisDiagnosis,@pDisProcedure,@pConsultation,@pOthers,@pDisCondition,@pDisMedicines,@pDisAdvice,@pLmyUserId)
UPDATE ipRegister SET dischargeDate=@pDischargeDate,dischargeTime=@pDischargeTime,statusId=@statusId,
 balance=ISNULL((SELECT SUM(ISNULL(amount,0)-ISNULL(discount,0)-ISNULL(cAmount,0)) FROM demandRegister WHERE patientId=@patientId),0)
  -ISNULL((SELECT SUM(ISNULL(amount,0)+ISNULL(discount,0)) FROM collectionRegister WHERE patientId=@patientId),0) WHERE ipId=@ipId
UPDATE patients SET statusId=@statusId,statusDate=@pDischargeDate,lmyUserId=@pLmyUserId WHERE patientId=@patientId
IF NOT EXISTS(SELECT * FROM discharges WHERE ipId=@ipId) INSERT INTO discharges(ipId,remarks) VALUES(@ipId,@pRemarks)
GO
