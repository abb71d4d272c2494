CREATE TABLE patientStatus(
	statusId int,
	fstatus char(1))
GO
