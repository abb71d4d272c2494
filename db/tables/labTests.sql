CREATE TABLE labTests(
	labTestId int IDENTITY(1,1),
	testCode varchar(100),
	unitId int,
	testName varchar(100),
	ipFee float,
	opFee float,
	normalValue varchar(100),
	normalValueC varchar(100),
	normalValueF varchar(100),
	normalValueM varchar(100),
	sampleId int)
GO
