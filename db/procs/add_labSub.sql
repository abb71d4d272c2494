CREATE PROCEDURE add_labSub(@pLabId SMALLINT,@pLabTestId SMALLINT,@pResult VARCHAR(200),@pAmount FLOAT,@pUnit varchar(50),@pNormalValue varchar(50),@pCamountRate varchar(50),@pSlNo smallint, @pTgId SMALLINT) AS INSERT INTO labSub(labId,labTestId,result,amount,unit,normalValue,camountRate,slNo,tgId) VALUES(@pLabId,@pLabTestId,@pResult,@pAmount,@pUnit,@pNormalValue,@pCamountRate,@pSlNo,@pTgId)
GO
