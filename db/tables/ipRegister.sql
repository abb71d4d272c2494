CREATE TABLE ipRegister(
	ipId int IDENTITY(1,1),
	patientId int,
	ipNo varchar(100),
	admittedDate smalldatetime,
	admittedTime varchar(100),
	Remarks varchar(100),
	balance float,
	categoryId int,
	dischargeDate smalldatetime,
	dischargeTime varchar(100),
	inDoctorId int,
	roomDetails varchar(100),
	statusId int)
GO
