-- One attached document: its content and file name.
CREATE PROCEDURE select_consultImage(@pConsultId int,@pSlNo smallint) AS
SELECT imageFile,fFilename FROM consultImage WHERE consultId=@pConsultId AND slNo=@pSlNo
GO
