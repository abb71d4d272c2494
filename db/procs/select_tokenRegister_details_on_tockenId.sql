CREATE PROCEDURE select_tokenRegister_details_on_tockenId(@pTockenId SMALLINT)
                                        AS SELECT CONVERT(VARCHAR,tr.dutyDate,106) 'Date',e.employee 'Doctor'
                                        FROM tockenRegister tr LEFT JOIN employees e ON tr.doctorId=e.employeeId
                                        WHERE tr.tockenId=@pTockenId
GO
