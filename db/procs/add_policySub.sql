CREATE PROCEDURE add_policySub(@pPmId smallint,@pInsId smallint,@pRate float,@pIsRate char(1)) AS
INSERT INTO policySub(pmId,insId,rate,isRate) VALUES(@pPmId,@pInsId,@pRate,@pIsRate)
GO
