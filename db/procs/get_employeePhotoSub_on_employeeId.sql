CREATE PROCEDURE get_employeePhotoSub_on_employeeId(@pEmployeeId smallint) AS
SELECT photofile FROM employeePhotoSub WHERE employeeId=@pEmployeeId
GO
