-- How many of the user's permissions carry the name (the help centre's links check one each): 0 refuses.
CREATE PROCEDURE check_users_form_authorization_on_permission(@pUserId smallint,@pPermission varchar(100)) AS
SELECT COUNT(*) FROM userPermissions u JOIN permissionss p ON u.permissionId=p.permissionId WHERE u.userId=@pUserId AND p.permission=@pPermission
GO
