CREATE PROCEDURE delete_PolicyRates(@pPmId smallint) AS
DELETE FROM policySub WHERE pmId=@pPmId
DELETE FROM policyMaster WHERE pmId=@pPmId
GO
