CREATE PROCEDURE get_usar_on_employee(@pEmployee varchar(50)) AS SELECT ISNULL(u.usar,'NA')+';'+ISNULL(e.employeeNo,'')+';'+ISNULL(l.location,'-Admin-') FROM employees e LEFT JOIN users u ON u.accId=e.employeeId LEFT JOIN locationMaster l ON u.locationId=l.locationId WHERE e.employee=@pEmployee
GO
