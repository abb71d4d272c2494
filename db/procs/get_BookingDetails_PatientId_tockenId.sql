CREATE PROCEDURE get_BookingDetails_PatientId_tockenId(@pTockenId INT,@pPatientId INT)
                                        AS SELECT tr.tockenNo 'Token',CONVERT(VARCHAR,tr.dutyDate,103) 'Date',e.employee 'Doctor',
                                                cr.complaint 'Complaint',cr.diagnos 'Diagnosis',cr.remarks 'Remarks',cr.weight 'Weight',cr.tempr 'Temp'
                                        FROM tockenRegister tr LEFT JOIN consultRegister cr ON tr.tockenId=cr.tockenId
                                                LEFT JOIN employees e ON tr.doctorId=e.employeeId
                                        WHERE tr.tockenId=@pTockenId AND tr.patientId=@pPatientId
GO
