CREATE TABLE salarySlipSubTemp(
	employeeId int,
	usarId int,
	smId int,
	duty float,
	overtime float,
	wef varchar(100))
GO
