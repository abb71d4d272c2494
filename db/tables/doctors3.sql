CREATE TABLE doctors3(doctorId smallint,fentry char(1),op char(1))
GO
