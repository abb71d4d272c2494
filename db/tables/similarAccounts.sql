CREATE TABLE similarAccounts(
	subheadId int,
	account int,
	accountType varchar(100),
	balanceNature float,
	balancePeriod float,
	balanceType float,
	closingBalance float,
	mainHeadId int,
	parentaccId int,
	accId int,
	formalName varchar(100))
GO
