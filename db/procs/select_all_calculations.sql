CREATE PROCEDURE select_all_calculations AS
SELECT calcId,calculation FROM calculations ORDER BY calcId
GO
