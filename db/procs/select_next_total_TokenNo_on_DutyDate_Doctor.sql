-- The next token number of a doctor's duty date.
CREATE PROCEDURE select_next_total_TokenNo_on_DutyDate_Doctor(@pDutyDate smalldatetime,@pDoctorId smallint,@pPatientType char(1)='O') AS
SELECT ISNULL(MAX(tockenNo),0)+1 'next' FROM tockenRegister WHERE dutyDate=@pDutyDate AND doctorId=@pDoctorId
GO
