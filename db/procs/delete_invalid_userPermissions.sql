-- Clean Up's Build Menubar: a user's permission is invalid once its user or its permission is gone
CREATE PROCEDURE delete_invalid_userPermissions AS DELETE FROM userPermissions WHERE userId NOT IN (SELECT userId FROM users) OR permissionId NOT IN (SELECT permissionId FROM permissionss)
GO
