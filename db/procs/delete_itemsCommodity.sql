CREATE PROCEDURE delete_itemsCommodity(@pCyId int) AS DELETE FROM commodities WHERE cyId=@pCyId
GO
