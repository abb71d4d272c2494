-- The lab tests: id, code, unit id, name, and the OP and IP fees to 2 or 3 decimals.
CREATE PROCEDURE select_labTestDetails_all(@pDc tinyint) AS
SELECT labTestId,testCode,unitId,testName,CASE WHEN @pDc=2 THEN CONVERT(varchar,CAST(opFee AS DECIMAL(12,2))) ELSE CONVERT(varchar,CAST(opFee AS DECIMAL(12,3))) END 'opFee',CASE WHEN @pDc=2 THEN CONVERT(varchar,CAST(ipFee AS DECIMAL(12,2))) ELSE CONVERT(varchar,CAST(ipFee AS DECIMAL(12,3))) END 'ipFee' FROM labTests ORDER BY testName
GO
