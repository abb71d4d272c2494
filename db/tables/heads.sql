CREATE TABLE heads(headId smallint,head varchar(50),headType char(1),dualHeadId smallint,slNo smallint)
GO
