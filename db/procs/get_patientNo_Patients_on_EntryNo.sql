-- The patient of a lab bill number.
CREATE PROCEDURE get_patientNo_Patients_on_EntryNo(@pEntryNo varchar(10)) AS
SELECT p.patientNo,p.patient,p.patientId FROM labMaster m JOIN patients p ON m.patientId=p.patientId WHERE m.entryNo=@pEntryNo
GO
