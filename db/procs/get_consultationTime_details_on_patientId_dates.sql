CREATE PROCEDURE get_consultationTime_details_on_patientId_dates(@pPatientId INT,@pFromDate SMALLDATETIME,@pToDate SMALLDATETIME) AS SELECT ct.ctId,ct.fdate,ct.ftime,ct.doctorId,e.employee,ct.consulted,ct.remarks FROM consultationTime ct LEFT JOIN employees e ON ct.doctorId=e.employeeId WHERE ct.patientId=@pPatientId AND ct.fdate BETWEEN @pFromDate AND @pToDate ORDER BY ct.fdate
GO
