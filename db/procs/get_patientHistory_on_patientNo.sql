-- DischargeSummary: the history recorded for the patient of the given number (add_edit_patientHistory
-- keeps one), 'NA' where none is.
CREATE PROCEDURE get_patientHistory_on_patientNo(@pPatientNo varchar(25)) AS
SELECT ISNULL((SELECT MAX(h.history) FROM patientHistory h JOIN patients p ON h.patientId=p.patientId WHERE p.patientNo=@pPatientNo),'NA')
GO
