-- The vitals and the P/I/CL/Cy/L/E signs of a consultation, in place of those saved before.
CREATE PROCEDURE add_edit_clinicalFindingsVital(@pConsultId int,@pTemparature varchar(10),@pPulse varchar(10),@pResp varchar(10),@pBpl varchar(10),@pSpo2 varchar(10),@pSpo2w varchar(10),@pPaler char(1),@pIctus char(1),@pCynosis char(1),@pClenby char(1),@pLyron char(1),@pEduce char(1)) AS
DELETE FROM clinicalFindingsVital WHERE consultId=@pConsultId
INSERT INTO clinicalFindingsVital(consultId,temparature,pulse,resp,bpl,spo2,spo2w,paler,ictus,cynosis,clenby,lyron,Educe) VALUES(@pConsultId,@pTemparature,@pPulse,@pResp,@pBpl,@pSpo2,@pSpo2w,@pPaler,@pIctus,@pCynosis,@pClenby,@pLyron,@pEduce)
GO
