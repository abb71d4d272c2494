CREATE PROCEDURE get_designation_on_employeeName(@pEmployeeName varchar(50)) AS SELECT ISNULL(d.designation,'NA') FROM employees e LEFT JOIN designations d ON e.designationId=d.designationId WHERE e.employee=@pEmployeeName
GO
