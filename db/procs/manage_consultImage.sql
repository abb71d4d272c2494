-- A document attached to a consultation: serial 0 adds it under the next serial, another serial
-- replaces that document.
CREATE PROCEDURE manage_consultImage(@pConsultId int,@pImageFile image,@pFilename varchar(50),@pSlNo smallint,@pImgType varchar(50)) AS
DECLARE @pImgTypeId smallint
SET @pImgTypeId=ISNULL((SELECT TOP 1 imgTypeId FROM consultImageType WHERE imgType=@pImgType),0)
IF @pSlNo=0
BEGIN
SET @pSlNo=ISNULL((SELECT MAX(slNo) FROM consultImage WHERE consultId=@pConsultId),0)+1
INSERT INTO consultImage(consultId,imageFile,fFilename,slNo,imgTypeId) VALUES(@pConsultId,@pImageFile,@pFilename,@pSlNo,@pImgTypeId)
END
ELSE UPDATE consultImage SET imageFile=@pImageFile,fFilename=@pFilename,imgTypeId=@pImgTypeId WHERE consultId=@pConsultId AND slNo=@pSlNo
GO
