CREATE TABLE labTestGroupMaster(
	tgId int IDENTITY(1,1),
	testGroup VARCHAR(50),
	ipFee FLOAT,
	opFee FLOAT)
GO
