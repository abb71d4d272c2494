CREATE PROCEDURE select_employees_4login_account AS SELECT employeeId,employee FROM employees ORDER BY employee
GO
