-- The identity stands at 70 as the steps find it: the first step that adds accounts (DbModule.Step12.cs) files
-- their ids as 71, 72 and 73, and step 22's reseed to 2 then gives MAIN INCOME A/C the free id 3.
CREATE TABLE accounts(
	accId smallint IDENTITY(71,1),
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
