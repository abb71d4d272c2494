-- The patient's attached documents, newest consultation first: S#, "consultation date-serial",
-- type, file name, consultId.
CREATE PROCEDURE select_consultImage_all(@pPatientId int) AS
SELECT '' 'S#',CONVERT(varchar,cr.dutyDate,103)+'-'+CONVERT(varchar,ci.slNo) 'Date-S#',ISNULL(t.imgType,'NA') 'Type',ci.fFilename 'File',ci.consultId
FROM consultImage ci JOIN consultRegister cr ON ci.consultId=cr.consultId LEFT JOIN consultImageType t ON ci.imgTypeId=t.imgTypeId
WHERE cr.patientId=@pPatientId ORDER BY cr.dutyDate DESC,ci.consultId DESC,ci.slNo
GO
