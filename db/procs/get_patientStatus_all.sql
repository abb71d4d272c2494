CREATE PROCEDURE get_patientStatus_all AS SELECT statusId,fStatus FROM patientStatus ORDER BY statusId
GO
