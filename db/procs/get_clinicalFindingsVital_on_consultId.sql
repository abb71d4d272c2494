-- The vitals and the P/I/CL/Cy/L/E signs recorded at a consultation.
CREATE PROCEDURE get_clinicalFindingsVital_on_consultId(@pConsultId int) AS
SELECT temparature,pulse,resp,bpl,spo2,spo2w,paler,ictus,cynosis,clenby,lyron,Educe FROM clinicalFindingsVital WHERE consultId=@pConsultId
GO
