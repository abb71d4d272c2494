CREATE TABLE patientPhotoSub(
	patientId int,
	photofile varchar(100))
GO
