CREATE TABLE insuranceRegister(regId int IDENTITY(1,1),patientId int)
GO
