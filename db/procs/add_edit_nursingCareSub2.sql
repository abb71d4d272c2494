-- A drug chart row of a chart: added ('Y'), or the row of the chart at the old time rewritten.
CREATE PROCEDURE add_edit_nursingCareSub2(@pNcId int,@pTime float,@pMedicine varchar(100),@pDose varchar(50),@pRoute varchar(50),@pRemarks varchar(200),@pOldTime float,@pAdd char(1)) AS
IF @pAdd='Y'
INSERT INTO nursingCareSub2(ncId,fTime,medicine,dose,route,remarks) VALUES(@pNcId,@pTime,@pMedicine,@pDose,@pRoute,@pRemarks)
ELSE
UPDATE nursingCareSub2 SET fTime=@pTime,medicine=@pMedicine,dose=@pDose,route=@pRoute,remarks=@pRemarks WHERE ncId=@pNcId AND fTime=@pOldTime
GO
