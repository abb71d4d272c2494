-- Patient History's Room Allotment line: the allotment's room, bed, and its from and to dates and hours.
CREATE PROCEDURE get_RoomAllotmentDetails_patientId_brId(@pBrId SMALLINT,@pPatientId INT)
                                        AS SELECT r.roomNo 'Room No',b.BedNo 'Bed No',CONVERT(VARCHAR,br.fromDate,103) 'From Date',br.fromTime 'From Time',
                                                CONVERT(VARCHAR,br.toDate,103) 'To Date',br.toTime 'To Time',br.Vacated
                                        FROM bedRegister br INNER JOIN ipRegister ir ON ir.ipId=br.ipId
                                                LEFT JOIN beds b ON br.bedId=b.bedId LEFT JOIN rooms r ON b.roomId=r.roomId
                                        WHERE br.brId=@pBrId AND ir.patientId=@pPatientId
GO
