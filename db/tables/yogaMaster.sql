CREATE TABLE yogaMaster(ymId int IDENTITY(1,1))
GO
