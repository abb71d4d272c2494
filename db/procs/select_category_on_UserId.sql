-- The department of the doctor whose login it is ('NA' for none).
CREATE PROCEDURE select_category_on_UserId(@pUserId smallint,@pPermission varchar(50)='') AS
SELECT ISNULL((SELECT TOP 1 c.category FROM employees e JOIN doctors d ON e.employeeId=d.doctorId JOIN categories c ON d.categoryId=c.categoryId WHERE e.userId=@pUserId ORDER BY d.Wef DESC),'NA')
GO
