CREATE TABLE consultationTime(
	ctId int IDENTITY(1,1) PRIMARY KEY,
	patientId int,
	ipId int,
	fdate smalldatetime,
	ftime float,
	doctorId int,
	remarks varchar(200),
	consulted char(1) DEFAULT 'N')
GO
