-- A stay's admitting doctor, admission date (dd/mm/yyyy) and hour.
CREATE PROCEDURE get_admissionDetails_on_IpId(@pIpId int) AS
SELECT ISNULL(e.employee,'') 'employee',CONVERT(varchar,ir.admittedDate,103) 'admittedDate',ir.admittedTime FROM ipRegister ir LEFT JOIN employees e ON ir.inDoctorId=e.employeeId WHERE ir.ipId=@pIpId
GO
