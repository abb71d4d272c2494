CREATE PROCEDURE select_all_Permissions AS SELECT 0 'Sl No',permissionId,permission,remarks FROM permissionss where permissionId not in(9) ORDER BY permission
GO
