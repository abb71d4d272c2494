CREATE PROCEDURE get_serviceSub_on_srId(@pSrId int)AS  select 0 'S#', sb.ssId,ssName,advise,result,amount,cAmountRate from serviceSub sb  inner join SUBservice ss on sb.ssId=ss.ssId WHERE sb.srId=@pSrId
GO
