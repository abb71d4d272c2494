CREATE PROCEDURE get_patientPhotoSub_on_patientId (@pPatientId int) as select photofile from patientPhotoSub where patientId=@pPatientId
GO
