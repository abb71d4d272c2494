CREATE TABLE medicineRoute(routeId smallint IDENTITY(1,1))
GO
