CREATE PROCEDURE check_duplicate_entryNo_in_sources(@pEntryNo varchar(40)) AS
IF (SELECT COUNT(*) FROM sources WHERE entryNo=@pEntryNo)>1 SELECT 'Y' ELSE SELECT 'N'
GO
