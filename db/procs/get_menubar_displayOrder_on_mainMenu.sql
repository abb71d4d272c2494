CREATE PROCEDURE get_menubar_displayOrder_on_mainMenu(@pMainMenu varchar(40)) as  select top 1 displayorder  from menubar where mainMenu=@pMainMenu order by displayorder
GO
