CREATE PROCEDURE select_employeeId_on_employee(@pEmployee varchar(50)) AS SELECT employeeId FROM employees WHERE employee=@pEmployee
GO
