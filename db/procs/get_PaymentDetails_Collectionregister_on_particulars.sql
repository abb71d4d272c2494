CREATE PROCEDURE get_PaymentDetails_Collectionregister_on_particulars(@pParticulars VARCHAR(50))
                                AS SELECT cr.patientId,cr.crId,collectionDate,paymentMode,discount,transactionNo,nc.remarks,cr.amount 
                                FROM collectionRegister cr
                                LEFT JOIN paymentModes pm on pm.paymentModeId=cr.paymentModeId
                                LEFT JOIN nonCashSources nc ON cr.crId=nc.srcId WHERE particulars=@pParticulars
GO
