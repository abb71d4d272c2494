CREATE TABLE cabinets(
	cabinetId int IDENTITY(1,1))
GO
