CREATE PROCEDURE remove_consultImage(@pConsultId int,@pSlNo smallint) AS
DELETE FROM consultImage WHERE consultId=@pConsultId AND slNo=@pSlNo
GO
