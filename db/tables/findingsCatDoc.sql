CREATE TABLE findingsCatDoc(findingId int,catDocId smallint,ftype char(1))
GO
