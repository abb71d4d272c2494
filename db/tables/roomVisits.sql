CREATE TABLE roomVisits(
	doctorId int,
	ipId int,
	rvId int)
GO
