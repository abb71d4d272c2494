CREATE TABLE consultRegister(
	consultId int IDENTITY(1,1),
	doctorId smallint,
	patientId INT,
	dutyDate SMALLDATETIME,
	Complaint varchar(100),
	Diagnos varchar(100),
	Remarks varchar(100),
	Weight float,
	consulted varchar(100),
	tockenId INT,
	dutyTime float,
	lmyDateId int,
	lmyUserId smallINT,
	patientType CHAR(1),
	tempr float,
	tokenNo SMALLINT)
GO
