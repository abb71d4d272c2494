-- A drug chart row of a chart, by the chart and its time.
CREATE PROCEDURE delete_nursingCare2(@pNcId int,@pTime float) AS
DELETE FROM nursingCareSub2 WHERE ncId=@pNcId AND fTime=@pTime
GO
