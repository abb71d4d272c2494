CREATE PROCEDURE get_makerId_on_code(@pCode varchar(100)) AS SELECT ISNULL((SELECT MAX(makerId) FROM makers WHERE code=@pCode),0)
GO
