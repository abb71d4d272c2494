-- A new doctor's case-sheet sections for OP (Y) or IP (N): the five whose headings
-- add_edit_doctors2 seeds (Complaint, History, Findings, Diagnosis, Treatment, by first letter).
CREATE PROCEDURE add_doctors3_from_mainpage(@pDoctorId smallint,@pOp char(1)) AS
DELETE FROM doctors3 WHERE doctorId=@pDoctorId AND op=@pOp
INSERT INTO doctors3(doctorId,fentry,op) VALUES(@pDoctorId,'C',@pOp)
INSERT INTO doctors3(doctorId,fentry,op) VALUES(@pDoctorId,'H',@pOp)
INSERT INTO doctors3(doctorId,fentry,op) VALUES(@pDoctorId,'F',@pOp)
INSERT INTO doctors3(doctorId,fentry,op) VALUES(@pDoctorId,'D',@pOp)
INSERT INTO doctors3(doctorId,fentry,op) VALUES(@pDoctorId,'T',@pOp)
GO
