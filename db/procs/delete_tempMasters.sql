CREATE PROCEDURE delete_tempMasters(@pLmyUserId smallint) AS DELETE FROM tempMasters WHERE lmyUserId=@pLmyUserId
GO
