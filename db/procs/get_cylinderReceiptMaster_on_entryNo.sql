CREATE PROCEDURE get_cylinderReceiptMaster_on_entryNo(@pEntryNo varchar(40)) AS
SELECT m.srcId,CONVERT(varchar,m.receiptDate,103) 'date',a.account 'customer',m.amount,m.accId FROM cylinderReceiptMaster m JOIN accounts a ON m.accId=a.accId WHERE m.entryNo=@pEntryNo
GO
