CREATE PROCEDURE select_tempMasters(@pLmyUserId smallint) AS SELECT tableName,fdata FROM tempMasters WHERE lmyUserId=@pLmyUserId
GO
