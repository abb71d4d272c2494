CREATE TABLE subService(
	ssId int,
	serviceId int,
	ssName varchar(100),
	ipFee float,
	opFee float)
GO
