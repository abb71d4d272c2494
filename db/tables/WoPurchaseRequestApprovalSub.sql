CREATE TABLE WoPurchaseRequestApprovalSub(srcId int,locationId smallint,employeeId smallint,fdate smalldatetime,ftime varchar(10),approved char(1),remarks varchar(400),lmyUserId smallint,lmyDateId int)
GO
