-- The two accounts that the login help names: admin (password a) and staff (password s).
-- Passwords are stored as UserManagement stores them: Base64 of DbModule.Encryption(password, DbModule.key).
SET IDENTITY_INSERT users ON
INSERT INTO users(userId,usar,pazword,accId) VALUES(1,'admin','u9mVtBBvv8U=',0)
INSERT INTO users(userId,usar,pazword,accId) VALUES(2,'staff','0NrNasgM1uU=',0)
SET IDENTITY_INSERT users OFF
GO
