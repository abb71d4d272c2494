CREATE TABLE diagnosis(diagnosId int IDENTITY(1,1),diagnos varchar(200))
GO
