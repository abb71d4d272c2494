CREATE TABLE journal(journalId int IDENTITY(1,1),debitAccId smallint,creditAccId smallint,srcId int,amount float,slNo smallint,usarId smallint,locationId smallint,otherAccId smallint,account tinyint DEFAULT 1,lmyDateId int,firmId smallint,subFirmId smallint)
GO
