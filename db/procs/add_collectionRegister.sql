CREATE PROCEDURE add_collectionRegister(@pCollectionDate smalldatetime,@pPatientId INT,@pAmount FLOAT,@pParticulars VARCHAR(50),@pPaymentModeId SMALLINT,@pDiscount FLOAT,@pLmyUserId smallINT,@pCollectiontime FLOAT,@pPatientNo VARCHAR(25))
                                    AS 
                                    declare @pSrcId int,@pCreditAccId smallint,@pSlNo smallint set @pCreditAccId=(select entryvalue from registrytable where fentry='mainIncAccId')
                                    set @pSlNo=(select max(slNo)+1 'slNo' from journal j left join sources s on j.srcid=s.srcId WHERE fdate=@pCollectionDate) if(@pSlNo is null) set @pSlNo=1
                                    INSERT INTO sources(entryNo,fdate) VALUES ('Patient No:' + @pPatientNo + ', ' + @pParticulars,@pCollectionDate) IF @@ROWCOUNT=1 begin set @pSrcId=(select @@IDENTITY) end else begin  set @pSrcId=(SELECT -1) end
                                    INSERT INTO collectionRegister(crId,collectionDate,patientId,amount,particulars,paymentModeId, discount,lmyUserId,collectiontime)VALUES (@pSrcId,@pCollectionDate,@pPatientId,@pAmount,@pParticulars,@pPaymentModeId,@pDiscount,@pLmyUserId,@pCollectionTime) 
                                    INSERT INTO journal(creditAccId,srcId,amount,slNo,usarId,locationId) VALUES(@pCreditAccId,@pSrcId,@pAmount,@pSlNo,@pLmyUserId,1) 
                                    SELECT @pSrcId
GO
