CREATE TABLE dischargeSub(dischargeId int)
GO
