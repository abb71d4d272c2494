-- The admission instructions written for the patient before a bed was allotted join the admission.
CREATE PROCEDURE update_admissionInstructionMaster_ipId_on_roomAllotment(@pPatientId int,@pIpId int) AS
UPDATE admissionInstructionMaster SET ipId=@pIpId WHERE patientId=@pPatientId AND ISNULL(ipId,0)=0
GO
