CREATE PROCEDURE select_dischargePayment_Details_PatientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT cr.crId 'primaryField','Discharge' 'FieldName',collectionDate 'Date', 
                                                'Payment towards ' + particulars + ', in ' + paymentMode + CASE WHEN cr.paymentModeId>1 THEN ' ' + transactionNo ELSE '' END 
                                                + ', Remarks: ' + d.remarks  'History'
                                        FROM collectionRegister cr LEFT JOIN paymentModes pm ON cr.paymentModeId=pm.paymentModeId 
                                                LEFT JOIN nonCashSources ns ON cr.crId=ns.srcId
                                        LEFT JOIN ipRegister ir ON cr.patientId=ir.PatientId AND cr.collectionDate=ir.dischargeDate
                                                AND collectionDate>@pFromDate 
                                        LEFT JOIN discharges d ON ir.ipId=d.ipId 
                                        WHERE particulars LIKE('Discharge%') AND cr.patientId=@pPatientId
GO
