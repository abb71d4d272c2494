CREATE PROCEDURE get_department_on_empno(@pEmployeeNo varchar(25)) AS
SELECT ISNULL((SELECT d.department FROM employees e JOIN departments d ON e.deptId=d.deptId WHERE e.employeeNo=@pEmployeeNo),'')
GO
