CREATE TABLE employeeleaveregister(
	leaveId int,
	statusId int)
GO
