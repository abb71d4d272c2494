CREATE TABLE cylinderReturnMaster(srcId int PRIMARY KEY,entryNo varchar(40) CONSTRAINT UQ_cylinderReturnMaster_entryNo UNIQUE,amount float DEFAULT 0,returnDate smalldatetime,accId smallint,locationId smallint,lmyUserId smallint,lmyDateId int,statusId smallint)
GO
