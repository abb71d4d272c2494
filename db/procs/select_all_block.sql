CREATE PROCEDURE select_all_block AS SELECT blockId,block FROM blocks ORDER BY block
GO
