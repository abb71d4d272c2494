-- The patient's vitals chart of a day: S#, ncId, time (24 h), time shown, temperature, pulse,
-- respiration, BP low and high, SpO2, SpO2/w, two extras, remarks.
CREATE PROCEDURE select_nursingCareSub(@pPatientId int,@pDate smalldatetime) AS
SELECT '' 'S#',s.ncId,s.fTime,'' 'Time',s.temparature 'Temp',s.pulse 'Pulse',s.resp 'Resp',s.bpL 'BP-L',s.bpH 'BP-H',s.spo2 'SpO2',s.spo2w 'SpO2/w',s.extra 'Extra',s.extra2 'Extra2',s.remarks 'Remarks'
FROM nursingCareSub s JOIN nursingCareMaster m ON s.ncId=m.ncId WHERE m.patientId=@pPatientId AND m.fdate=@pDate ORDER BY s.fTime
GO
