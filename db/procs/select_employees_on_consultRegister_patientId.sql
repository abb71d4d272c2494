-- The doctors who have consulted the patient.
CREATE PROCEDURE select_employees_on_consultRegister_patientId(@pPatientId int) AS
SELECT DISTINCT e.employeeId,e.employee FROM consultRegister c JOIN employees e ON c.doctorId=e.employeeId WHERE c.patientId=@pPatientId ORDER BY e.employee
GO
