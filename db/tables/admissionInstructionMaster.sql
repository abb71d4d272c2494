CREATE TABLE admissionInstructionMaster(
	aimId int IDENTITY(1,1),
	consultId int,
	patientId int,
	ipId int)
GO
