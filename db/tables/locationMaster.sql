CREATE TABLE locationMaster(locationId smallint PRIMARY KEY,location varchar(50) UNIQUE,faddress varchar(200))
GO
