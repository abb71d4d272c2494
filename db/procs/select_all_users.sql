-- The user names (usar) for the trip register's user filter.
CREATE PROCEDURE select_all_users AS
SELECT usar FROM users ORDER BY usar
GO
