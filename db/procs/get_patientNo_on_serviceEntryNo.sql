CREATE PROCEDURE get_patientNo_on_serviceEntryNo(@pEntryNo varchar(25)) AS
SELECT pt.patientNo FROM serviceRegister sr INNER JOIN patients pt ON pt.patientId=sr.patientId WHERE sr.entryNo=@pEntryNo
GO
