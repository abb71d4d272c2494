CREATE PROCEDURE update_tockenRegister_on_consiltId(@pConsultId int,@pConsulted varchar(1)) AS
UPDATE tockenRegister SET consulted=@pConsulted WHERE tockenId=(SELECT tockenId FROM consultRegister WHERE consultId=@pConsultId)
GO
