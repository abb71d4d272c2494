-- The doctors' OP (Y) or IP (N) case-sheet headings: S#, doctorId, doctor and the five headings.
CREATE PROCEDURE get_all_doctors2(@pOp char(1)) AS
SELECT 0 'S#',d.doctorId,e.employee 'Doctor',d.complaint 'Complaint',d.history 'History',d.finding 'Findings',d.diagnosis 'Diagnosis',d.treatment 'Treatment' FROM doctors2 d JOIN employees e ON d.doctorId=e.employeeId WHERE d.op=@pOp ORDER BY e.employee
GO
