CREATE PROCEDURE select_prescriptionSubDetails_on_pmId(@pPmId INT)
                                        AS SELECT slNo 'S#',medicine 'Medicine',days 'Days',remarks 'Remarks'
                                        FROM prescriptionSub WHERE pmId=@pPmId ORDER BY slNo
GO
