-- A patient with no staff of his own gets the staff of the last patient entered before him.
CREATE PROCEDURE add_ipPatientVsEmployees_from_previous_entry(@pPatientId int) AS
INSERT INTO ipPatientVsEmployees(patientId,employeeId) SELECT @pPatientId,employeeId FROM ipPatientVsEmployees WHERE patientId=(SELECT MAX(patientId) FROM ipPatientVsEmployees WHERE patientId<>@pPatientId)
GO
