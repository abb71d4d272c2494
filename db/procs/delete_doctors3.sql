CREATE PROCEDURE delete_doctors3(@pDoctorId smallint,@pOp char(1)) AS DELETE FROM doctors3 WHERE doctorId=@pDoctorId AND op=@pOp
GO
