CREATE TABLE tockenRegister(tockenId smallint IDENTITY(1,1),tockenNo smallint,dutyDate smalldatetime,sessionId smallint,doctorId smallint,patientId int,patientType char(1),feeStatus smallint,bookingDate smalldatetime,consulted char(1) DEFAULT 'N',emergencyy char(1),bookingTime varchar(5),lmyUserId smallint,refDoctorId smallint,olb char(1),PRIMARY KEY(dutyDate,doctorId,tockenNo,patientType))
GO
