CREATE PROCEDURE update_Patients_status(@pPatientId int,@pLmyUserId int,@pStatus varchar(50),@pStatusDate smalldatetime,@pStatusTime varchar(5)) AS
UPDATE patients SET statusId=(SELECT statusId FROM patientStatus WHERE fstatus=@pStatus),statusDate=@pStatusDate,lmyUserId=@pLmyUserId WHERE patientId=@pPatientId
GO
