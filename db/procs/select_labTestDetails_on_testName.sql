-- A lab test by its name, as a doctor's request names it, with the normal value of the type
-- (C child, F female, M male) and its fees rounded to @pDc decimals.
CREATE PROCEDURE select_labTestDetails_on_testName(@pTestName varchar(100),@pDc tinyint=2,@pType char(1)='M') AS
SELECT l.labTestId,l.testCode,l.testName,
 CASE @pType WHEN 'C' THEN ISNULL(l.normalValueC,l.normalValue) WHEN 'F' THEN ISNULL(l.normalValueF,l.normalValue) WHEN 'M' THEN ISNULL(l.normalValueM,l.normalValue) ELSE l.normalValue END 'normalValue',
 ISNULL(u.unit,'') 'unit',ROUND(ISNULL(l.ipFee,0),@pDc) 'ipFee',ROUND(ISNULL(l.opFee,0),@pDc) 'opFee'
FROM labTests l LEFT JOIN labUnits u ON l.unitId=u.unitId
WHERE l.testName=@pTestName
GO
