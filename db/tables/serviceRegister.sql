CREATE TABLE serviceRegister(
	doctorId int,
	patientId int,
	EntryNo varchar(100),
	PatientType varchar(100),
	Remarks varchar(100),
	drId int,
	lmyuserId int,
	serviceId int,
	srId int,
	ssId int)
GO
