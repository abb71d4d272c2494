CREATE TABLE policyMaster(
	pmId smallint IDENTITY(1,1),
	companyId int,
	cardId int,
	calcId int,
	fromDate smalldatetime,
	toDate smalldatetime,
	serviceOnly char(1),
	CONSTRAINT no_duplicate_company_card_pair UNIQUE(companyId,cardId))
GO
