CREATE TABLE materialReturnMaster(srcId int IDENTITY(1,1),entryNo varchar(50),fdate smalldatetime,locationId smallint,lmyUserId smallint,lmyDateId int,remarks varchar(200))
GO
