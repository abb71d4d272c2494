CREATE TABLE historiesCatDoc(historyId int,catDocId smallint,ftype char(1))
GO
