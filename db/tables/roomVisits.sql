CREATE TABLE roomVisits(
	doctorId int,
	ipId int,
	rvId int,
	visitDate smalldatetime)
GO
