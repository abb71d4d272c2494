CREATE PROCEDURE update_userDetails(@pUserId smallint,@pNewUsername varchar(50),@pNewPassword varchar(200)) AS UPDATE users SET usar=@pNewUsername,pazword=@pNewPassword WHERE userId=@pUserId
GO
