CREATE TABLE transferMaster(
	entryNo VARCHAR(25),
	fdate SMALLDATETIME,
	srcId int IDENTITY(1,1),
	amount FLOAT,
	lmyDateId int,
	lmyUserId smallint,
	locationId SMALLINT,
	remarks nvarchar(400),
	tolocationId int,
	account int,
	remotesrcid int CONSTRAINT DF__transferM__remot__09C016E9 DEFAULT 0)
GO
