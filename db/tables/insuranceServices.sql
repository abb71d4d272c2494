CREATE TABLE insuranceServices(
	serviceId int,
	typeId int,
	ssId int IDENTITY(1,1))
GO
