CREATE TABLE treatmentMasterVsEmployees(tmId int)
GO
