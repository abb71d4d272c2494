CREATE TABLE serviceRequest(
	patientId int,
	doctorId smallint,
	fdate smalldatetime,
	remarks VARCHAR(200),
	request1 varchar(200),
	request2 varchar(200),
	typeId smallint,
	emergenci char(1),
	extraId int,
	proposedDate smalldatetime,
	requestId int IDENTITY(1,1),
	closed varchar(100) DEFAULT 'N',
	extraId2 smallint)
GO
