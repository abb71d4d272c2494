CREATE TABLE doctors2(
	complaint varchar(100),
	diagnosis varchar(100),
	doctorId smallint,
	finding varchar(100),
	history varchar(100),
	op varchar(100),
	treatment varchar(100))
GO
