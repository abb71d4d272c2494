-- The cheque or draft details of a payment, kept against its source: added, or changed on edit.
CREATE PROCEDURE add_edit_nonCashSources(@pEntryNo varchar(100),@pPaymentMode varchar(100),@pDate smalldatetime,@pParentSrcId int,@pType char(2),@pCheckOrDdDate smalldatetime,@pBank varchar(100),@pAmount float,@pOwnCharges float,@pAccId int,@pStatusDate smalldatetime,@pStatus varchar(1),@pLocationId smallint,@pPartyCharges float,@pRemarks varchar(200),@pLmyUserId int,@pLmyDateId int,@pAdd char(1)) AS
DECLARE @modeId smallint,@bankAccId smallint
SELECT @modeId=paymentModeId FROM paymentModes WHERE paymentMode=@pPaymentMode
SELECT @bankAccId=accId FROM accounts WHERE account=@pBank
IF @pAdd='N'
 DELETE FROM nonCashSources WHERE srcId=@pParentSrcId AND tranType=@pType
INSERT INTO nonCashSources(srcId,modeId,remarks,accId,bankAccId,charges,charges2,entryNo,insAmount,insdate,lmyDateId,lmyUserId,locationId,statusDate,statusId,tranType,trandate)
 VALUES(@pParentSrcId,@modeId,@pRemarks,@pAccId,@bankAccId,@pOwnCharges,@pPartyCharges,@pEntryNo,@pAmount,@pCheckOrDdDate,@pLmyDateId,@pLmyUserId,@pLocationId,@pStatusDate,CASE WHEN @pStatus='C' THEN 1 ELSE 0 END,@pType,@pDate)
GO
