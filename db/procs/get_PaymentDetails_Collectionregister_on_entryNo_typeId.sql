-- A receipt by its number: the collection (crId, patient, date, amount, discount, remarks), its
-- payment mode and, for a cheque or draft, the non-cash details kept against it.
CREATE PROCEDURE get_PaymentDetails_Collectionregister_on_entryNo_typeId(@pEntryNo varchar(40),@pTypeId smallint=NULL) AS
SELECT TOP 1 c.crId,c.patientId,c.collectionDate,ISNULL(pm.paymentMode,'CASH') 'paymentMode',c.remarks,ISNULL(c.discount,0) 'discount',ISNULL(c.amount,0) 'amount',
 ISNULL(a.account,'') 'cheqDdBank',ISNULL(n.entryNo,'') 'cheqDdNo',ISNULL(CONVERT(varchar,n.insdate,106),'') 'cheqDdDate',ISNULL(n.insAmount,0) 'cheqDdAmount',ISNULL(a.account,'') 'companyBank',ISNULL(n.charges2,0) 'partyCharges'
FROM collectionRegister c LEFT JOIN nonCashSources n ON n.srcId=c.crId AND n.tranType='V' LEFT JOIN paymentModes pm ON pm.paymentModeId=ISNULL(n.modeId,c.paymentModeId) LEFT JOIN accounts a ON a.accId=n.bankAccId
WHERE c.entryNo=@pEntryNo AND (@pTypeId IS NULL OR c.typeId=@pTypeId) ORDER BY c.crId DESC
GO
