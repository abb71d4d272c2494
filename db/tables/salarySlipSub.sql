CREATE TABLE salarySlipSub(
	employeeId int,
	srcId int,
	duty float,
	overtime float,
	wef varchar(100),
	smId int,
	amId int,
	paidUpto float)
GO
