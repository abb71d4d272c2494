CREATE TABLE dischargeSub3(dischargeId int)
GO
