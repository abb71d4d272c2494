CREATE PROCEDURE update_employees_status_details(@pEmployeeId int,@pLmyUserId smallint,@pLmyDate varchar(20),@pStatus varchar(100),@pStatusDate smalldatetime) AS
UPDATE employees SET statusId=(SELECT statusId FROM empStatus WHERE statuse=@pStatus),statusDate=@pStatusDate,lmyUserId=@pLmyUserId,payroll='N' WHERE employeeId=@pEmployeeId
GO
