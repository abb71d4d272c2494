-- A patient put on a doctor's or nurse's list.
CREATE PROCEDURE add_ipPatientVsEmployees(@pPatientId int,@pEmployeeId smallint) AS
INSERT INTO ipPatientVsEmployees(patientId,employeeId) VALUES(@pPatientId,@pEmployeeId)
GO
