CREATE PROCEDURE show_submenu_on_mainMenu(@pMainMenu varchar(40)) as select submenuA from menubar where mainMenu=@pMainMenu and submenuA<>'' order by displayOrder
GO
