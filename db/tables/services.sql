CREATE TABLE services(
	serviceId int IDENTITY(121,1),
	serviceName VARCHAR(50),
	groupId int,
	amount float,
	bhId smallint,
	entryValue VARCHAR(40),
	serviceGroup varchar(100),
	typeId int)
GO
