CREATE TABLE discharges(
	ipId int,
	remarks varchar(100))
GO
