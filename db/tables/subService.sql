CREATE TABLE subService(
	ssId int IDENTITY(1,1),
	serviceId int,
	ssName varchar(100),
	ipFee float,
	opFee float)
GO
