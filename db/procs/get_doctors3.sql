CREATE PROCEDURE get_doctors3(@pDoctorId smallint,@pOp char(1)) AS SELECT fentry FROM doctors3 WHERE doctorId=@pDoctorId AND op=@pOp
GO
