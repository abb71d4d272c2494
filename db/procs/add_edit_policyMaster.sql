-- InsPolicyRates: adds a policy (@pPmId 0) or changes one and drops its rates, which the screen
-- then writes again; returns the policy's id.
CREATE PROCEDURE add_edit_policyMaster(@pPmId smallint,@pCompanyName varchar(100),@pCard varchar(50),@pCalculation varchar(50),@pFromDate smalldatetime,@pToDate smalldatetime,@pServiceOnly char(1)) AS
DECLARE @pCompanyId int,@pCardId int,@pCalcId int
SET @pCompanyId=(SELECT insId FROM sponserCompanies WHERE companyName=@pCompanyName)
SET @pCardId=(SELECT cardId FROM cards WHERE fCard=@pCard)
SET @pCalcId=(SELECT calcId FROM calculations WHERE calculation=@pCalculation)
IF @pPmId=0
BEGIN
	INSERT INTO policyMaster(companyId,cardId,calcId,fromDate,toDate,serviceOnly) VALUES(@pCompanyId,@pCardId,@pCalcId,@pFromDate,@pToDate,@pServiceOnly)
	SET @pPmId=(SELECT MAX(pmId) FROM policyMaster)
END
ELSE
BEGIN
	UPDATE policyMaster SET companyId=@pCompanyId,cardId=@pCardId,calcId=@pCalcId,fromDate=@pFromDate,toDate=@pToDate,serviceOnly=@pServiceOnly WHERE pmId=@pPmId
	DELETE FROM policySub WHERE pmId=@pPmId
END
SELECT @pPmId
GO
