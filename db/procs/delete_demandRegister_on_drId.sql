CREATE PROCEDURE delete_demandRegister_on_drId(@pDrId int) AS DELETE FROM demandRegister WHERE drId=@pDrId
GO
