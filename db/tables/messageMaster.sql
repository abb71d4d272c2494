CREATE TABLE messageMaster(messageId int IDENTITY(1,1),message varchar(500),fromDate smalldatetime,creatorId smallint,lmyUserId smallint,lmyDateId int,messageAction varchar(100),stage smallint,srcId int,locationId smallint,formName varchar(200))
GO
