-- The patient becomes of the given type (I on admission) under the admission ipId, with the
-- status (by name) from the given date and hour.
CREATE PROCEDURE update_Patients_on_admission_discharge_reRegister(@pPatientId int,@pIpId int,@pStatus varchar(50),@pStatusDate smalldatetime,@pStatusTime varchar(5),@pPatientType char(1),@pLmyUserId int,@pVacant char(1)) AS
UPDATE patients SET ipId=@pIpId,patientType=@pPatientType,statusId=(SELECT statusId FROM patientStatus WHERE fstatus=@pStatus),statusDate=@pStatusDate,lmyUserId=@pLmyUserId,vacant=@pVacant WHERE patientId=@pPatientId
GO
