CREATE TABLE menubarParent(mainMenu varchar(50),subMenuA varchar(100),displayOrder int,formName varchar(200),toolbarId smallint,menuBarId int,typeId smallint,permissionId smallint)
GO
