CREATE TABLE userPermissions(userId smallint,permissionId smallint)
GO
