CREATE TABLE dayPlanVsEmployees(
	patientId int)
GO
