CREATE PROCEDURE check_users_form_authorization(@pUserId smallint,@pPermissionId smallint) AS SELECT COUNT(*) FROM userPermissions WHERE userId=@pUserId AND permissionId=@pPermissionId
GO
