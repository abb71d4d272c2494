CREATE TABLE prescriptionMaster(
	patientId int,
	doctorId int,
	entryNo varchar(100),
	pmId int IDENTITY(1,1),
	Remarks varchar(100),
	issued CHAR(1),
	prescriptionDate smalldatetime)
GO
