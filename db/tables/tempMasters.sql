CREATE TABLE tempMasters(tableName varchar(50),fdata varchar(200),lmyUserId smallint)
GO
