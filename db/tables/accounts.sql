CREATE TABLE accounts(
	accId smallint IDENTITY(1,1),
	account varchar(100),
	subHeadId TINYINT,
	mainHeadId TINYINT,
	balanceType smallint,
	catId smallint,
	accountType TINYINT,
	balanceNature TINYINT,
	balancePeriod TINYINT,
	closingBalance float,
	formalName varchar(100),
	lmyDate VARCHAR(15),
	lmyUserId smallint,
	akount TINYINT,
	parentAccId TINYINT,
	head varchar(100))
GO
