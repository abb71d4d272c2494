CREATE PROCEDURE select_testGroup_all(@pDc tinyint=2) AS SELECT 0 'S#',tgId, testGroup,case when @pDc=2 then convert(varchar,CAST(opFee AS DECIMAL(12,2))) else convert(varchar,CAST(opFee AS DECIMAL(12,3))) end 'OP Fee', case when @pDc=2 then convert(varchar,CAST(ipFee AS DECIMAL(12,2))) else convert(varchar,CAST(ipFee AS DECIMAL(12,3))) end 'IP Fee' FROM labTestGroupMaster ORDER BY testGroup
GO
