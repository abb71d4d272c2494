-- A sub-service line of a check-up bill with its advice, result and charge.
CREATE PROCEDURE add_serviceSub(@pSrId int,@pSsId int,@pAdvise varchar(200),@pResult varchar(200),@pAmount float,@pcAmountRate varchar(50)) AS
INSERT INTO serviceSub(srId,ssId,advise,result,amount,cAmountRate) VALUES(@pSrId,@pSsId,@pAdvise,@pResult,@pAmount,@pcAmountRate)
GO
