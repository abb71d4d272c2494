CREATE PROCEDURE select_PatientRoomVisitHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT rv.rvId 'primaryField','rvId' 'FieldName',	visitDate	'Date',		
                                                'Room Visit - Visited Doctor: ' + e.employee 'History'
                                        FROM roomVisits rv INNER JOIN ipRegister ir ON rv.ipId=ir.ipId
                                                LEFT JOIN patients p ON p.patientId=ir.patientId
                                                LEFT JOIN employees e ON rv.doctorId=e.employeeId
                                        WHERE ir.patientId=@pPatientId AND visitDate>@pFromDate
GO
