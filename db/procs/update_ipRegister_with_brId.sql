-- The admission's default room (roomDetails, a bedRegister brId): U makes it the given stay; X
-- and 2 move it to another stay of the admission that is not vacated (or none); Z clears it, no bed
-- being left; N keeps it.
CREATE PROCEDURE update_ipRegister_with_brId(@pIpId int,@pBrId int=0,@pBrOption char(1)) AS
DECLARE @pOld varchar(100)
SET @pOld=(SELECT roomDetails FROM ipRegister WHERE ipId=@pIpId)
IF @pBrOption='U' UPDATE ipRegister SET roomDetails=CONVERT(varchar,@pBrId) WHERE ipId=@pIpId
ELSE IF @pBrOption='X' OR @pBrOption='2' UPDATE ipRegister SET roomDetails=(SELECT CONVERT(varchar,MAX(brId)) FROM bedRegister WHERE ipId=@pIpId AND ISNULL(Vacated,'N')<>'Y' AND CONVERT(varchar,brId)<>ISNULL(@pOld,'')) WHERE ipId=@pIpId
ELSE IF @pBrOption='Z' UPDATE ipRegister SET roomDetails=NULL WHERE ipId=@pIpId
GO
