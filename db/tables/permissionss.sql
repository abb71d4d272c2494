CREATE TABLE permissionss(permissionId smallint PRIMARY KEY,permission varchar(50) UNIQUE,remarks varchar(200))
GO
