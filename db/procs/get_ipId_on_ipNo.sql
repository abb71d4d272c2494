CREATE PROCEDURE get_ipId_on_ipNo(@pIpNo varchar(100)) AS SELECT ISNULL(MAX(ipId),0) FROM ipRegister WHERE ipNo=@pIpNo
GO
