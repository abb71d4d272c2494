CREATE TABLE dischargeSub2(dischargeId int)
GO
