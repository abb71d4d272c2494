CREATE PROCEDURE check_itemGroup_entries_for_deletion(@pIgId int) AS IF EXISTS(SELECT prodId FROM itemsMaster WHERE igId=@pIgId) SELECT 'N' ELSE SELECT 'Y'
GO
