CREATE TABLE roomVisits(
	doctorId int,
	ipId int,
	rvId int IDENTITY(1,1),
	visitDate smalldatetime)
GO
