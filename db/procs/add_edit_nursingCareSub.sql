-- A vitals row of a chart: added ('Y'), or the row of the chart at the old time rewritten.
CREATE PROCEDURE add_edit_nursingCareSub(@pNcId int,@pTime float,@pTemparature float,@pPulse float,@pResp float,@pBpL float,@pBpH float,@pSpo2 float,@pSpo2w float,@pExtra varchar(50),@pExtra2 varchar(50),@pRemarks varchar(200),@pOldTime float,@pAdd char(1)) AS
IF @pAdd='Y'
INSERT INTO nursingCareSub(ncId,fTime,temparature,pulse,resp,bpL,bpH,spo2,spo2w,extra,extra2,remarks) VALUES(@pNcId,@pTime,@pTemparature,@pPulse,@pResp,@pBpL,@pBpH,@pSpo2,@pSpo2w,@pExtra,@pExtra2,@pRemarks)
ELSE
UPDATE nursingCareSub SET fTime=@pTime,temparature=@pTemparature,pulse=@pPulse,resp=@pResp,bpL=@pBpL,bpH=@pBpH,spo2=@pSpo2,spo2w=@pSpo2w,extra=@pExtra,extra2=@pExtra2,remarks=@pRemarks WHERE ncId=@pNcId AND fTime=@pOldTime
GO
