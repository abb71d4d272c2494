-- The messages left for the staff on a date, latest first.
CREATE PROCEDURE get_latest_messages_on_userId(@pUserId smallint,@pDate smalldatetime,@pTime smallint) AS
SELECT message 'fmessage' FROM messageMaster WHERE fromDate=@pDate ORDER BY messageId DESC
GO
