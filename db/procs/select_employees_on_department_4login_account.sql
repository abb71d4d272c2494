CREATE PROCEDURE select_employees_on_department_4login_account(@pDepartment varchar(100)) AS SELECT e.employeeId,e.employee FROM employees e JOIN departments d ON e.deptId=d.deptId WHERE d.department=@pDepartment ORDER BY e.employee
GO
