CREATE TABLE surgeryMaster(
	smId int IDENTITY(1,1),
	patientId int,
	doctorId int,
	smDate smalldatetime,
	surgery varchar(100),
	remarks varchar(200))
GO
