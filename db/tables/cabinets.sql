CREATE TABLE cabinets(
	cabinetId int IDENTITY(1,1),
	cabinet varchar(50))
GO
