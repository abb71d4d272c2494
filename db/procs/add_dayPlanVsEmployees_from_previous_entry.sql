CREATE PROCEDURE add_dayPlanVsEmployees_from_previous_entry(@pPatientId int) AS
IF NOT EXISTS(SELECT patientId FROM dayPlanVsEmployees WHERE patientId=@pPatientId) INSERT INTO dayPlanVsEmployees(patientId) VALUES(@pPatientId)
GO
