CREATE PROCEDURE insert_doctors3(@pDoctorId smallint,@pEntry char(1),@pOp char(1)) AS INSERT INTO doctors3(doctorId,fentry,op) VALUES(@pDoctorId,@pEntry,@pOp)
GO
