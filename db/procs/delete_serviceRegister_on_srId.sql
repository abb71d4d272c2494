CREATE PROCEDURE delete_serviceRegister_on_srId(@pSrId INT) AS DELETE FROM serviceSub WHERE srId=@pSrId DELETE FROM serviceRegister WHERE srId=@pSrId
GO
