CREATE PROCEDURE select_PatientRoomAllotmentHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT br.brId 'primaryField','brId' 'FieldName',	fromDate	'Date',		
                                                'Room Allotment, Room No: ' + CONVERT(VARCHAR,r.roomNo,100) + ' - Bed No: ' + CONVERT(VARCHAR,b.BedNo,100) 'History'
                                        FROM bedRegister br INNER JOIN ipRegister ir ON ir.ipId=br.ipId
                                                LEFT JOIN patients p ON p.patientId=ir.patientId
                                                LEFT JOIN beds b ON br.bedId=b.bedId LEFT JOIN rooms r ON b.roomId=r.roomId
                                        WHERE ir.patientId=@pPatientId AND fromDate>@pFromDate ORDER BY fromDate
GO
