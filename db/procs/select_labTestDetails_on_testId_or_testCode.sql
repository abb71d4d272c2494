-- A lab test by its code (@pIsCode 1) or its id, with the normal value of the patient's type
-- (C child, F female, M male) and its unit and fees.
CREATE PROCEDURE select_labTestDetails_on_testId_or_testCode(@pCode varchar(100),@pIsCode smallint=1,@pType char(1)='M') AS
SELECT l.labTestId,l.testCode,l.testName,
 CASE @pType WHEN 'C' THEN ISNULL(l.normalValueC,l.normalValue) WHEN 'F' THEN ISNULL(l.normalValueF,l.normalValue) WHEN 'M' THEN ISNULL(l.normalValueM,l.normalValue) ELSE l.normalValue END 'normalValue',
 ISNULL(u.unit,'') 'unit',ISNULL(l.ipFee,0) 'ipFee',ISNULL(l.opFee,0) 'opFee'
FROM labTests l LEFT JOIN labUnits u ON l.unitId=u.unitId
WHERE (@pIsCode=1 AND l.testCode=RTRIM(@pCode)) OR (@pIsCode<>1 AND CONVERT(varchar,l.labTestId)=RTRIM(@pCode))
GO
