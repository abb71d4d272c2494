CREATE TABLE dignosisCatDoc(diagnosId int,catDocId smallint,ftype char(1))
GO
