-- A doctor's case-sheet headings, for OP (op Y) or IP (N): added (pAdd Y) or changed.
CREATE PROCEDURE add_edit_doctors2(@pDoctorId smallint,@pComplaint varchar(100),@pHistory varchar(100),@pFinding varchar(100),@pDiagnosis varchar(100),@pTreatment varchar(100),@pOp varchar(1),@pAdd varchar(1)='Y') AS
IF @pAdd='Y' INSERT INTO doctors2(doctorId,complaint,history,finding,diagnosis,treatment,op) VALUES(@pDoctorId,@pComplaint,@pHistory,@pFinding,@pDiagnosis,@pTreatment,@pOp)
ELSE UPDATE doctors2 SET complaint=@pComplaint,history=@pHistory,finding=@pFinding,diagnosis=@pDiagnosis,treatment=@pTreatment WHERE doctorId=@pDoctorId AND op=@pOp
GO
