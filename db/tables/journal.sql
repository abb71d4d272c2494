CREATE TABLE journal(debitAccId smallint,creditAccId smallint,srcId int,amount float,slNo smallint,usarId smallint,locationId smallint,otherAccId smallint,account tinyint,lmyDateId int,firmId smallint,subFirmId smallint)
GO
