-- The name of the employee of a number, read as one value.
CREATE PROCEDURE select_employee_on_employeeNo(@pEmployeeNo varchar(15)) AS
SELECT employee FROM employees WHERE employeeNo=@pEmployeeNo
GO
