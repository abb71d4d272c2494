-- Removes the cheque or draft details of a receipt, by the receipt's number.
CREATE PROCEDURE delete_nonCashPayment_EntryNo(@pEntryNo varchar(40)) AS
DELETE FROM nonCashSources WHERE srcId IN (SELECT crId FROM collectionRegister WHERE entryNo=@pEntryNo)
GO
