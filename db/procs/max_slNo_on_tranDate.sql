-- The highest journal serial of the day (0 for none); callers add one.
CREATE PROCEDURE max_slNo_on_tranDate(@pDate smalldatetime) AS
SELECT ISNULL(MAX(j.slNo),0) FROM journal j JOIN sources s ON j.srcId=s.srcId WHERE s.fdate=@pDate
GO
