CREATE TABLE ipPatientVsDesignations(ipId int)
GO
