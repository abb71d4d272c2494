CREATE PROCEDURE delete_customer(@pAccId INT) AS DELETE FROM accounts WHERE accId=@pAccId DELETE FROM customers WHERE accId=@pAccId DELETE FROM accountvscategory WHERE accId=@pAccId DELETE FROM customervscategory WHERE accId=@pAccId
GO
