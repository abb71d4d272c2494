CREATE PROCEDURE delete_accountsDetails_on_accId (@pAccId SMALLINT)AS DELETE FROM sources where srcId in (select srcId FROM journal WHERE debitAccId=@pAccId OR creditAccId=@pAccId); DELETE FROM journal WHERE debitAccId=@pAccId OR  creditAccId=@pAccId;Delete From accountVsCategory where accId=@pAccId; Delete From accounts where accId=@pAccId
GO
