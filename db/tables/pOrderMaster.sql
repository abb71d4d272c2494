CREATE TABLE pOrderMaster(
	entryNo VARCHAR(25),
	locationId SMALLINT,
	Advance FLOAT,
	EmployeeId SMALLINT,
	accId SMALLINT,
	amount FLOAT,
	expenses FLOAT,
	fdate SMALLDATETIME,
	interState CHAR(1),
	lmydateId int,
	lmyuserId smallint,
	requestSrcId int,
	srcId int IDENTITY(1,1),
	pursrcid int CONSTRAINT DF__pOrderMas__purSr__5AE52C6F DEFAULT 0,
	deliverydate smalldatetime)
GO
