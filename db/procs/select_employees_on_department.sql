CREATE PROCEDURE select_employees_on_department(@pDepartment VARCHAR(100)) AS SELECT e.employeeId,e.employeeNo,e.employee FROM employees e INNER JOIN departments d ON e.deptId=d.deptId WHERE d.department=@pDepartment ORDER BY e.employee
GO
