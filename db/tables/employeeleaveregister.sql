CREATE TABLE employeeleaveregister(
	srcId int IDENTITY(1,1),
	entryNo varchar(30),
	employeeId smallint,
	leaveId int,
	statusId int,
	availedDate smalldatetime,
	availedAm char(1),
	rejoinDate smalldatetime,
	rejoinAm char(1),
	leaveInCredit float,
	baseDate4NextCalc smalldatetime)
GO
