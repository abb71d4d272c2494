CREATE TABLE sources(srcId int IDENTITY(1,1),entryNo varchar(50),fdate smalldatetime,locationId smallint,entryNo2 varchar(200),tt char(1))
GO
