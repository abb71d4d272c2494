CREATE TABLE labMaster(
	labId int,
	entryNo VARCHAR(10),
	patientId int,
	doctorId smallint,
	remarks VARCHAR(200),
	patientType VARCHAR(1),
	sampleDate SMALLDATETIME,
	tgId smallint,
	LmyUserId SMALLINT,
	resultDate SMALLDATETIME,
	resultTime VARCHAR(5),
	bookingDate SMALLDATETIME,
	drId int,
	feeStatus SMALLINT,
	groupAmount float,
	printed varchar(100),
	sampleTime VARCHAR(5))
GO
