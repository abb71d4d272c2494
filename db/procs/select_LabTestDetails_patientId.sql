CREATE PROCEDURE select_LabTestDetails_patientId(@pLabId INT,@pPatientId INT)
                                        AS SELECT lt.testCode 'Code',lt.testName 'Test',ls.result 'Result',ls.unit 'Unit',ls.normalValue 'Normal Value',ls.amount 'Fee'
                                        FROM labSub ls INNER JOIN labMaster lm ON ls.labId=lm.labId
                                                LEFT JOIN labTests lt ON ls.labTestId=lt.labTestId
                                        WHERE ls.labId=@pLabId AND lm.patientId=@pPatientId ORDER BY ls.slNo
GO
