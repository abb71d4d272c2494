CREATE PROCEDURE delete_consultationTime(@pCtId INT) AS DELETE FROM consultationTime WHERE ctId=@pCtId
GO
