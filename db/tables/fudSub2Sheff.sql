CREATE TABLE fudSub2Sheff(fmId int)
GO
