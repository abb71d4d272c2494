CREATE TABLE salaryMaster(
	daynet float,
	smId int,
	employeeId smallint,
	Closed varchar(100),
	cyUserId smallint,
	lmyDateId int,
	lmyUserId smallint,
	wef smalldatetime)
GO
