CREATE PROCEDURE get_userId_on_employeeId(@pEmployeeId smallint) AS SELECT ISNULL((SELECT MAX(userId) FROM users WHERE accId=@pEmployeeId),0)
GO
