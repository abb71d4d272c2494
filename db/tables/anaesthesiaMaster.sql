CREATE TABLE anaesthesiaMaster(amId int IDENTITY(1,1))
GO
