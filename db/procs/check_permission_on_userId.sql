CREATE PROCEDURE check_permission_on_userId(@pPermission varchar(100),@pUserId smallint) AS
IF EXISTS(SELECT * FROM userPermissions ur JOIN permissionss p ON ur.permissionId=p.permissionId WHERE ur.userId=@pUserId AND p.permission=@pPermission)
 SELECT ISNULL((SELECT e.employeeNo+';'+e.employee FROM users u JOIN employees e ON u.accId=e.employeeId WHERE u.userId=@pUserId),'Y')
ELSE
 SELECT 'N'
GO
