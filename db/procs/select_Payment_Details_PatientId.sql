CREATE PROCEDURE select_Payment_Details_PatientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT cr.crId 'primaryField','Payment' 'FieldName',CollectionDate 'Date',	 
                                            particulars  + ', in ' + paymentMode 
                                            +  CASE WHEN cr.paymentModeId>1 THEN ' ' + transactionNo ELSE '' END  'History'
                                        FROM collectionRegister cr 
                                            LEFT JOIN paymentModes pm ON cr.paymentModeId=pm.paymentModeId
                                            LEFT JOIN nonCashSources ns ON cr.crId=ns.srcId 
                                        WHERE particulars LIKE 'Payment%' AND cr.patientId=@pPatientId AND CollectionDate>@pFromDate
                                        ORDER BY CollectionDate
GO
