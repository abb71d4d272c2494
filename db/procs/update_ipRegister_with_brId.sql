-- The admission's default room (roomDetails, a bedRegister brId): U makes it the given stay; X
-- moves it to another stay of the admission that is not vacated (or none); 2 (a room vacated while
-- a treatment bed stays) makes it the treatment stay that is not vacated; Z clears it, no bed
-- being left; N keeps it.
CREATE PROCEDURE update_ipRegister_with_brId(@pIpId int,@pBrId int=0,@pBrOption char(1)) AS
DECLARE @pOld varchar(100)
SET @pOld=(SELECT roomDetails FROM ipRegister WHERE ipId=@pIpId)
IF @pBrOption='U' UPDATE ipRegister SET roomDetails=CONVERT(varchar,@pBrId) WHERE ipId=@pIpId
ELSE IF @pBrOption='X' UPDATE ipRegister SET roomDetails=(SELECT CONVERT(varchar,MAX(brId)) FROM bedRegister WHERE ipId=@pIpId AND ISNULL(Vacated,'N')<>'Y' AND CONVERT(varchar,brId)<>ISNULL(@pOld,'')) WHERE ipId=@pIpId
ELSE IF @pBrOption='2' UPDATE ipRegister SET roomDetails=(SELECT CONVERT(varchar,MAX(br.brId)) FROM bedRegister br JOIN beds d ON br.bedId=d.bedId JOIN rooms r ON d.roomId=r.roomId JOIN roomCategories c ON r.categoryId=c.categoryId WHERE br.ipId=@pIpId AND ISNULL(br.Vacated,'N')<>'Y' AND c.treatment='Y') WHERE ipId=@pIpId
ELSE IF @pBrOption='Z' UPDATE ipRegister SET roomDetails=NULL WHERE ipId=@pIpId
GO
