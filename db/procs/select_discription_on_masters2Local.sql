CREATE PROCEDURE select_discription_on_masters2Local AS SELECT discription FROM masters2Local ORDER BY discription
GO
