CREATE PROCEDURE select_discription_on_masters AS SELECT discription FROM masters ORDER BY discription
GO
