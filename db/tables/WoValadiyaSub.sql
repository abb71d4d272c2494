CREATE TABLE WoValadiyaSub(woSrcId int,locationId smallint,employeeId smallint,fdate smalldatetime,ftime varchar(10),remarks varchar(400),lmyUserId smallint,lmyDateId int)
GO
