-- A collection set to new data (a removed payment keeps its row with amount 0 and its number in
-- the particulars); gives back its crId.
CREATE PROCEDURE manage_collectionRegister_on_update_data(@pcrId int,@pCollectionDate smalldatetime,@pPatientId int,@pAmount float,@pDiscount float=0,@pLmyUserId smallint=NULL,@pCollectionTime float=NULL,@pParticulars varchar(50),@pPaymentModeId smallint,@pEntryNo varchar(40),@pTypeId smallint) AS
UPDATE collectionRegister SET collectionDate=@pCollectionDate,patientId=@pPatientId,amount=@pAmount,discount=@pDiscount,lmyUserId=ISNULL(@pLmyUserId,lmyUserId),collectiontime=ISNULL(@pCollectionTime,collectiontime),particulars=@pParticulars,paymentModeId=@pPaymentModeId,typeId=@pTypeId WHERE crId=@pcrId AND entryNo=@pEntryNo
SELECT @pcrId
GO
