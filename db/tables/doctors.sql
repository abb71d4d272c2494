CREATE TABLE doctors(
	doctorId smallint,
	categoryId smallint,
	opDays VARCHAR(200),
	Wef smalldatetime,
	consultationFee FLOAT,
	reValidDays TINYINT,
	reValidVisits TINYINT,
	reconsultationFee FLOAT,
	remarks varchar(200),
	validDays TINYINT,
	validVisits TINYINT,
	visitFee FLOAT,
	cfId int IDENTITY(1,1))
GO
