-- A vitals row of a chart, by the chart and its time.
CREATE PROCEDURE delete_nursingCare(@pNcId int,@pTime float) AS
DELETE FROM nursingCareSub WHERE ncId=@pNcId AND fTime=@pTime
GO
