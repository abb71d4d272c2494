-- The systems' findings (CVS, RS, CNS, PA, others) recorded at a consultation.
CREATE PROCEDURE get_clinicalFindingsStages_on_consultId(@pConsultId int) AS
SELECT cvs,ps,cnf,pa,others FROM clinicalFindingsStages WHERE consultId=@pConsultId
GO
