CREATE PROCEDURE select_all_cards AS
SELECT cardId,fCard FROM cards ORDER BY cardId
GO
