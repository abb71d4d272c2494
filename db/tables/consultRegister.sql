-- dutyTime is the consultation's time as text ('09:30:00'), as its readers take its first five characters.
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
	dutyTime varchar(8),
	lmyDateId int,
	lmyUserId smallINT,
	patientType CHAR(1),
	tempr float,
	tokenNo SMALLINT)
GO
