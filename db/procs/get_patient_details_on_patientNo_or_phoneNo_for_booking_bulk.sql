-- A patient by number (pIsPatientNo Y) or phone for an OP booking with a doctor on a date:
-- the name (', IP' for an in-patient), sex and age as the day's list gives them ("M, 30", which
-- the token slip splits), type, weight and temperature, the last duty date
-- before it whose fee was paid (2010-01-01 for none) and the visits since then. The
-- consultation and service request screens name the patient by number and give no category.
CREATE PROCEDURE get_patient_details_on_patientNo_or_phoneNo_for_booking_bulk(@pEntryNo varchar(25),@pIsPatientNo char(1)='Y',@pCategoryId smallint=0,@pDutyDate smalldatetime,@pDoctorId smallint) AS
DECLARE @pPatientId int,@pLast smalldatetime
IF @pIsPatientNo='Y' SET @pPatientId=(SELECT MAX(patientId) FROM patients WHERE patientNo=@pEntryNo)
ELSE SET @pPatientId=(SELECT MAX(patientId) FROM patients WHERE mobileNo=@pEntryNo OR phoneNo=@pEntryNo)
SET @pLast=(SELECT MAX(tr.dutyDate) FROM tockenRegister tr JOIN demandRegister dr ON dr.refId=tr.tockenId AND dr.typeId=2 JOIN collectionRegister cr ON cr.drId=dr.drId WHERE tr.patientId=@pPatientId AND tr.doctorId=@pDoctorId AND tr.dutyDate<@pDutyDate)
SELECT p.patientId,p.patientNo,ISNULL(p.mobileNo,p.phoneNo) 'phoneNo',p.patient + CASE WHEN p.patientType='I' THEN ', IP' ELSE '' END 'patient',p.sex + ', ' + CONVERT(varchar,DATEDIFF(year,p.dob,GETDATE())) 'age',ISNULL(p.patientType,'O') 'patientType',ISNULL(p.weight,0) 'weight',ISNULL(p.tempr,0) 'tempr',ISNULL(@pLast,'2010-01-01') 'lastOpDateOnPayment',(SELECT COUNT(*) FROM tockenRegister t WHERE t.patientId=@pPatientId AND t.doctorId=@pDoctorId AND t.dutyDate>@pLast AND t.dutyDate<@pDutyDate) 'totalFreeOps' FROM patients p WHERE p.patientId=@pPatientId
GO
