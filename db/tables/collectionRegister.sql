CREATE TABLE collectionRegister(
	crId int,
	particulars VARCHAR(50),
	collectionDate smalldatetime,
	patientId INT,
	amount float,
	drId int,
	lmyUserId smallINT,
	collectiontime FLOAT,
	discount FLOAT,
	entryNo varchar(40),
	lmyDateId int,
	paymentModeId SMALLINT,
	remarks VARCHAR(200),
	typeId smallint,
	transactionNo varchar(50))
GO
