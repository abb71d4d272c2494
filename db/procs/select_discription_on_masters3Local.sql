CREATE PROCEDURE select_discription_on_masters3Local AS SELECT discription FROM masters3Local ORDER BY discription
GO
