CREATE TABLE medicineRoute(
	routeId smallint IDENTITY(1,1),
	froute varchar(50) UNIQUE)
GO
