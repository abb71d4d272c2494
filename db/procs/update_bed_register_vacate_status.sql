CREATE PROCEDURE update_bed_register_vacate_status(@pBrId int,@pLmyUserId int,@pLmyDateId int,@pVacated char(1)) AS
UPDATE bedRegister SET Vacated=@pVacated,lmyUserId=@pLmyUserId,lmyDateId=@pLmyDateId WHERE brId=@pBrId
GO
