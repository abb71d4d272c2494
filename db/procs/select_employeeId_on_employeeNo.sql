CREATE PROCEDURE select_employeeId_on_employeeNo(@pEmployeeNo varchar(25)) AS
SELECT ISNULL((SELECT employeeId FROM employees WHERE employeeNo=@pEmployeeNo),0)
GO
