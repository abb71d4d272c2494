CREATE TABLE receiptMaster(
	locationId SMALLINT,
	srcId int IDENTITY(1,1),
	amount FLOAT,
	entryNo VARCHAR(25),
	fdate SMALLDATETIME,
	remarks nvarchar(400),
	lmyDateId int,
	lmyUserId smallint,
	fromlocationId int,
	transferSrcId int,
	remotesrcid int CONSTRAINT DF__receiptMa__remot__06E3AA3E DEFAULT 0,
	account int)
GO
