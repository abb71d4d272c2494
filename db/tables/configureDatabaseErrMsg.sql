CREATE TABLE configureDatabaseErrMsg(msgId tinyint,errMsg nvarchar(2500))
GO
