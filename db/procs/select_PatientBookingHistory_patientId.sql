CREATE PROCEDURE select_PatientBookingHistory_patientId(@pPatientId INT,@pFromDate smalldatetime)
                                        AS SELECT tr.tockenId 'primaryField','tockenId' 'FieldName',BookingDate 'Date',	
                                                'Booking, No:' + convert(varchar(3), tockenNo) + ', ' + e.employee 
                                                + ' - Complaint: ' + cr.complaint 'History'
                                        FROM tockenRegister tr
                                                LEFT JOIN patients p  ON p.patientId=tr.patientId
                                                LEFT JOIN consultRegister cr ON tr.tockenId=cr.tockenId
                                                LEFT JOIN employees e ON cr.doctorId=e.employeeId
                                        WHERE tr.patientId=@pPatientId AND BookingDate>@pFromDate ORDER BY bookingDate
GO
