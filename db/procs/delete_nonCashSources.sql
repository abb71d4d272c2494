CREATE PROCEDURE delete_nonCashSources(@pSrcId int,@pSourceAlso char(1)='N') as delete from nonCashSources where srcId=@pSrcId;delete from journal where srcId=@pSrcId; delete from tranPaymentSub where srcId=@pSrcId; if @pSourceAlso='Y' begin delete from journal where srcId=@pSrcId end
GO
