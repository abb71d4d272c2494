CREATE TABLE labTestGroupMaster(
	tgId int,
	testGroup VARCHAR(50),
	ipFee FLOAT,
	opFee FLOAT)
GO
