CREATE TABLE demandRegister(
	drId int IDENTITY(1,1),
	refId int,
	patientId int,
	typeId smallint,
	demandDate SMALLDATETIME,
	Amount float,
	Discount FLOAT,
	cAmount float,
	particulars varchar(50),
	camountRate varchar(15),
	coverageId int,
	crId int,
	demandTime float,
	coverage varchar(100),
	srcId int,
	usarId int)
GO
