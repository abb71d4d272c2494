-- The eye findings of a consultation: distance (d) and near (n), each for both eyes (2).
CREATE PROCEDURE select_clinicalFindingsEye_on_consultId(@pConsultId int) AS
SELECT dSph,dCyl,dAxis,dVa,dSph2,dCyl2,dAxis2,dVa2,nSph,nCyl,nAxis,nVa,nSph2,nCyl2,nAxis2,nVa2 FROM clinicalFindingsEye WHERE consultId=@pConsultId
GO
