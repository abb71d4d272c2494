CREATE TABLE anaesthetistSub(amId int)
GO
