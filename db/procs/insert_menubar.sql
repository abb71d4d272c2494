CREATE PROCEDURE insert_menubar(@pMainmenu varchar(50),@pSubmenuA varchar(100),@pDisplayOrder int,@pFormname varchar(200),@pToolBarId int,@pMenuBarId int,@pPermissionId smallint) AS INSERT INTO menubar(mainMenu,subMenuA,displayOrder,formName,toolbarId,menuBarId,permissionId) VALUES(@pMainmenu,@pSubmenuA,@pDisplayOrder,@pFormname,@pToolBarId,@pMenuBarId,@pPermissionId)
GO
