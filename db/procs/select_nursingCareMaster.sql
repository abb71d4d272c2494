-- The nurse's remarks and duty caption on the patient's chart of a day.
CREATE PROCEDURE select_nursingCareMaster(@pPatientId int,@pDate smalldatetime,@pEmployeeId int) AS
SELECT remarks,dutyCaption FROM nursingCareMaster WHERE patientId=@pPatientId AND fdate=@pDate AND employeeId=@pEmployeeId
GO
