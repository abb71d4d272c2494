CREATE PROCEDURE select_PatientSalesMasterHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT sm.srcId 'primaryField','srcId' 'FieldName',	salesDate	'Date',		
                                                'Pharmacy, Prescription: ' + case when sm.careOfId>0 then e.employee else 'SELF' END 'HISTORY'
                                        FROM salesMaster sm
                                                LEFT JOIN patients p ON sm.accId=p.patientId LEFT JOIN employees e ON sm.careOfId=e.employeeId
                                        WHERE sm.accId=@pPatientId AND salesDate>@pFromDate ORDER BY salesDate
GO
