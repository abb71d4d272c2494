CREATE TABLE doctors3(
	doctorId int,
	fentry varchar(100),
	op varchar(100),
	testGroup varchar(100))
GO
