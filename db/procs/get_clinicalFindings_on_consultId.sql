-- The clinical findings recorded at a consultation, NA for none.
CREATE PROCEDURE get_clinicalFindings_on_consultId(@pConsultId int) AS
SELECT ISNULL((SELECT TOP 1 findings FROM clinicalFindings WHERE consultId=@pConsultId),'NA')
GO
