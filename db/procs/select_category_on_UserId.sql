-- The department of the doctor whose login it is ('NA' for none).
CREATE PROCEDURE select_category_on_UserId(@pUserId smallint,@pPermission varchar(50)='') AS
SELECT ISNULL((SELECT TOP 1 c.category FROM users u JOIN employees e ON u.accId=e.employeeId JOIN doctors d ON e.employeeId=d.doctorId JOIN categories c ON d.categoryId=c.categoryId WHERE u.userId=@pUserId ORDER BY d.Wef DESC),'NA')
GO
