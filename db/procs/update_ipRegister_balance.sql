-- Sets the balance of an admission.
CREATE PROCEDURE update_ipRegister_balance(@pIpId int,@pBalance float) AS
UPDATE ipRegister SET balance=@pBalance WHERE ipId=@pIpId
GO
