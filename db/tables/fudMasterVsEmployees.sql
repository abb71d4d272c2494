CREATE TABLE fudMasterVsEmployees(fmId int)
GO
