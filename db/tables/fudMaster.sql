CREATE TABLE fudMaster(fmId int IDENTITY(1,1))
GO
