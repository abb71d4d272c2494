CREATE TABLE labTestGroupSub(
	tgId INT,
	labTestId INT,
	ipFee float,
	opFee float,
	testGroup varchar(100))
GO
