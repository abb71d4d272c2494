-- The start of the next stay booked on the bed of a stay, after that stay.
CREATE PROCEDURE get_next_alloted_date_time_of_bedNo_on_brId(@pBrId int) AS
SELECT TOP 1 n.fromDate,n.fromTime FROM bedRegister br JOIN bedRegister n ON n.bedId=br.bedId AND n.brId<>br.brId AND (n.fromDate>br.fromDate OR (n.fromDate=br.fromDate AND n.fromtime>br.fromtime)) WHERE br.brId=@pBrId ORDER BY n.fromDate,n.fromtime
GO
