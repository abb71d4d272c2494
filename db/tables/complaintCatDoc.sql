CREATE TABLE complaintCatDoc(complaintId int,catDocId smallint,ftype char(1))
GO
