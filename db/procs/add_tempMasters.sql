CREATE PROCEDURE add_tempMasters(@pTablename varchar(50),@pfdata varchar(200),@pLmyUserId smallint) AS INSERT INTO tempMasters(tableName,fdata,lmyUserId) VALUES(@pTablename,@pfdata,@pLmyUserId)
GO
