-- The lab tests by name.
CREATE PROCEDURE select_labTests_all AS
SELECT labTestId,testCode,testName,ipFee,opFee FROM labTests ORDER BY testName
GO
