CREATE TABLE employeeQuitRegister(
	srcId int IDENTITY(1,1),
	entryNo varchar(20),
	employeeId smallint,
	fdate smalldatetime,
	reasonId smallint,
	statusId smallint,
	Remarks varchar(200),
	availedAm char(1),
	availedDate smalldatetime,
	lmyDateId int,
	lmyUserId smallint,
	locationId smallint,
	rte char(1),
	statusdate smalldatetime,
	wefAm char(1),
	wefDate smalldatetime,
	CONSTRAINT UQ__employeeQuitRegi__791F9ACC UNIQUE(employeeId))
GO
