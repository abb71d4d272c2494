CREATE TABLE tempprescriptionMaster(pmId int IDENTITY(1,1),patientId int,doctorId smallint,fdate smalldatetime,remarks varchar(200))
GO
