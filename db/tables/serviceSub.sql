CREATE TABLE serviceSub(
	srId int,
	ssId int,
	advise varchar(200),
	result varchar(200),
	amount float,
	cAmountRate varchar(50))
GO
