CREATE TABLE insuranceServices(
	serviceId int,
	typeId int,
	ssId int)
GO
