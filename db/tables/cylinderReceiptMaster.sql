CREATE TABLE cylinderReceiptMaster(srcId int PRIMARY KEY,entryNo varchar(40) CONSTRAINT UQ_cylinderReceiptMaster_entryNo UNIQUE,amount float DEFAULT 0,receiptDate smalldatetime,accId smallint,locationId smallint,lmyUserId smallint,lmyDateId int,statusId smallint)
GO
