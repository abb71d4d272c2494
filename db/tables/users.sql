CREATE TABLE users(userId smallint IDENTITY(1,1) PRIMARY KEY,usar varchar(50) UNIQUE,pazword varchar(200),accId int,locationId smallint DEFAULT 0)
GO
