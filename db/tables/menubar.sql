-- menuId from 1000: the steps rename or move the product's own menu rows by their menuIds (48 to
-- 217), which the rows of db/data are not.
CREATE TABLE menubar(menuId int IDENTITY(1000,1),mainMenu varchar(50),subMenuA varchar(100),displayOrder int,formName varchar(200),toolbarId smallint,menuBarId int)
GO
