CREATE PROCEDURE check_itemsCommodity_entries_for_deletion(@pCyId int) AS IF EXISTS(SELECT igId FROM itemsGroup WHERE cyId=@pCyId) SELECT 'N' ELSE SELECT 'Y'
GO
