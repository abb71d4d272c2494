CREATE PROCEDURE validate_username_password(@pUser varchar(50),@pPazword varchar(200)) AS SELECT ISNULL((SELECT userId FROM users WHERE usar=@pUser AND pazword=@pPazword),0)
GO
