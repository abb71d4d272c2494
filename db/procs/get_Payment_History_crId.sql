CREATE PROCEDURE get_Payment_History_crId(@pCrId SMALLINT)
                                        AS SELECT entryNo 'Receipt No',CONVERT(VARCHAR,collectionDate,103) 'Date',particulars 'Particulars',
                                                amount 'Amount',discount 'Discount',remarks 'Remarks'
                                        FROM collectionRegister WHERE crId=@pCrId
GO
