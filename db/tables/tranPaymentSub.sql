CREATE TABLE tranPaymentSub(
	srcId int,
	tranSrcId int,
	ftype varchar(100),
	patientId int)
GO
