CREATE TABLE patientStatus(
	statusId int,
	fstatus varchar(50))
GO
