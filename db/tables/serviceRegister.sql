CREATE TABLE serviceRegister(
	doctorId int,
	patientId int,
	EntryNo varchar(100),
	PatientType varchar(100),
	Remarks varchar(100),
	drId int,
	lmyuserId int,
	serviceId int,
	srId int IDENTITY(1,1),
	ssId int,
	srDate smalldatetime,
	srTime varchar(5),
	advice varchar(200),
	result varchar(200))
GO
