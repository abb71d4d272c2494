CREATE TABLE permissionss(permissionId smallint IDENTITY(1,1) PRIMARY KEY,permission varchar(50) UNIQUE,remarks varchar(200))
GO
