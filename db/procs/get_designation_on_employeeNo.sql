CREATE PROCEDURE get_designation_on_employeeNo(@pEmployeeNo varchar(25)) AS
SELECT ISNULL((SELECT d.designation FROM employees e JOIN designations d ON e.designationId=d.designationId WHERE e.employeeNo=@pEmployeeNo),'')
GO
