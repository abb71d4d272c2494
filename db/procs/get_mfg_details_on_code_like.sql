CREATE PROCEDURE get_mfg_details_on_code_like(@pCode varchar(100)) AS SELECT makerId,code,maker FROM makers WHERE code LIKE @pCode+'%' ORDER BY code
GO
