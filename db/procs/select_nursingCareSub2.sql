-- The patient's drug chart of a day: S#, ncId, time (24 h), time shown, medicine, dose, route,
-- remarks.
CREATE PROCEDURE select_nursingCareSub2(@pPatientId int,@pDate smalldatetime) AS
SELECT '' 'S#',s.ncId,s.fTime,'' 'Time',s.medicine 'Medicine',s.dose 'Dose',s.route 'Route',s.remarks 'Remarks'
FROM nursingCareSub2 s JOIN nursingCareMaster m ON s.ncId=m.ncId WHERE m.patientId=@pPatientId AND m.fdate=@pDate ORDER BY s.fTime
GO
