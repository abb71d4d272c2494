CREATE TABLE yogaSubLog(ymId int)
GO
