-- The department (category) of the doctor's consultation terms, by the doctor's name ('NA' for none).
CREATE PROCEDURE select_category_on_employee(@pEmployee varchar(50)) AS
SELECT ISNULL((SELECT TOP 1 c.category FROM employees e JOIN doctors d ON e.employeeId=d.doctorId JOIN categories c ON d.categoryId=c.categoryId WHERE e.employee=@pEmployee ORDER BY d.Wef DESC),'NA')
GO
