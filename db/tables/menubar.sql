CREATE TABLE menubar(menuId int IDENTITY(1,1),mainMenu varchar(50),subMenuA varchar(100),displayOrder int,formName varchar(200),toolbarId smallint,menuBarId int)
GO
