CREATE TABLE tempprescriptionMaster(
	remarks varchar(100))
GO
